/*
 * Stand-in for the QWhale editor library (not the library itself): the lexers and parsers that
 * 001's Developer Tools window creates. A parser rebuilds its tree each time the text source hands
 * it the text; C# and VB are parsed by Roslyn (Microsoft.CodeAnalysis), JavaScript by Acornima, and
 * their declarations become nodes of the NetNodeType the window reads (namespaces, types, members,
 * a member's parameters with their data type and modifiers, its access as an attribute). The other
 * lexers only carry the scheme of their language.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Text;
using QWhale.Syntax.CodeCompletion;
using Cs = Microsoft.CodeAnalysis.CSharp.Syntax;
using Vb = Microsoft.CodeAnalysis.VisualBasic.Syntax;

namespace QWhale.Syntax.Lexer
{
    /// <summary>
    /// A lexer over a scheme loaded from a file.
    /// </summary>
    public class Lexer : ILexer
    {
        private readonly Scheme _scheme = new Scheme();

        public IScheme Scheme { get { return _scheme; } }

        protected void SetFileType(string fileType)
        {
            _scheme.FileType = fileType;
        }

        /// <summary>
        /// The scheme as XML text, in the form of the files in schemes/.
        /// </summary>
        public string XmlScheme
        {
            set { _scheme.LoadXml(value); }
        }
    }
}

namespace QWhale.Syntax.Parsers
{
    /// <summary>
    /// The generic parser: a lexer whose scheme is loaded from a file.
    /// </summary>
    public class Parser : QWhale.Syntax.Lexer.Lexer
    {
    }

    public class CParser : Parser { public CParser() { SetFileType("c"); } }
    public class JsParser : Parser { public JsParser() { SetFileType("java"); } }
    public class XmlParser : Parser { public XmlParser() { SetFileType("xml"); } }
    public class HtmlParser : Parser { public HtmlParser() { SetFileType("html"); } }
    public class T4Parser : Parser { public T4Parser() { SetFileType("t4"); } }

    public class CompletionRepository
    {
        public event MemberLookupEvent MemberLookup;
    }

    public class VbScriptParser : Parser
    {
        public VbScriptParser()
        {
            SetFileType("vbs_script");
        }

        public CompletionRepository CompletionRepository { get; } = new CompletionRepository();
    }

    /// <summary>
    /// A parser that keeps a syntax tree of the text: Reparse builds it, sets its errors and raises
    /// TextReparsed.
    /// </summary>
    public abstract class SyntaxParser : Parser, ISyntaxParser
    {
        public event EventHandler TextReparsed;

        public ISyntaxTree SyntaxTree { get; private set; } = new SyntaxTree();

        public SyntaxOptions Options { get; set; }

        public char[] CodeCompletionChars { get; set; } = new char[] { '.', '(', ',' };

        public int DefaultState { get; set; }

        /// <summary>
        /// The parse follows each change of the text; the interval is kept for the callers.
        /// </summary>
        public int ParseInterval { get; set; }

        /// <summary>
        /// Parses the text into a new tree and answers its errors.
        /// </summary>
        public IList<ISyntaxError> Reparse(string text)
        {
            List<ISyntaxError> errors = new List<ISyntaxError>();
            SyntaxNode root = Parse(text ?? string.Empty, errors);
            foreach (ISyntaxError error in errors)
            {
                root.AddError(error);
            }
            SyntaxTree = new SyntaxTree { Root = root };
            TextReparsed?.Invoke(this, EventArgs.Empty);
            return errors;
        }

        protected abstract SyntaxNode Parse(string text, IList<ISyntaxError> errors);

        /// <summary>What to offer after a completion character, given the text before the caret.</summary>
        public virtual ICodeCompletionProvider CompletionProvider(string textBefore)
        {
            return null;
        }

        /// <summary>
        /// The deepest node whose span holds the point.
        /// </summary>
        public ISyntaxNode GetNodeAt(Point position)
        {
            SyntaxNode node = SyntaxTree.Root as SyntaxNode;
            if (node == null || !node.Contains(position))
            {
                return null;
            }
            for (SyntaxNode child = node; child != null; )
            {
                node = child;
                child = (SyntaxNode)node.ChildList.FirstOrDefault(c => ((SyntaxNode)c).Contains(position));
            }
            return node;
        }

        protected static Point ToPoint(LinePosition position)
        {
            return new Point(position.Character, position.Line);
        }

        protected static SyntaxNode NewNode(NetNodeType type, string name, Location location)
        {
            FileLinePositionSpan span = location.GetLineSpan();
            return new SyntaxNode(type, name, ToPoint(span.StartLinePosition), ToPoint(span.EndLinePosition));
        }

        protected static void AddErrors(IEnumerable<Diagnostic> diagnostics, IList<ISyntaxError> errors)
        {
            foreach (Diagnostic diagnostic in diagnostics.Where(d => d.Severity == DiagnosticSeverity.Error))
            {
                FileLinePositionSpan span = diagnostic.Location.GetLineSpan();
                errors.Add(new SyntaxError(ToPoint(span.StartLinePosition), ToPoint(span.EndLinePosition), diagnostic.GetMessage()));
            }
        }

        protected static string Access(IEnumerable<SyntaxToken> modifiers)
        {
            return modifiers.Select(m => m.Text.ToLowerInvariant()).FirstOrDefault(m => m == "public" || m == "private" || m == "protected" || m == "internal" || m == "friend");
        }
    }

    /// <summary>
    /// A .NET parser: it also keeps the assemblies and namespaces the window registers for the
    /// language's types.
    /// </summary>
    public abstract class NetSyntaxParser : SyntaxParser
    {
        public List<Assembly> Assemblies { get; } = new List<Assembly>();

        public List<string> Namespaces { get; } = new List<string>();

        public void RegisterAssembly(Assembly assembly)
        {
            if (!Assemblies.Contains(assembly))
            {
                Assemblies.Add(assembly);
            }
        }

        public void RegisterNamespace(string name)
        {
            if (!Namespaces.Contains(name))
            {
                Namespaces.Add(name);
            }
        }

        /// <summary>
        /// After a '.', the public members of the registered type whose name stands before it (its
        /// simple name in a registered namespace, one the text imports first, or its full name), or null.
        /// </summary>
        public override ICodeCompletionProvider CompletionProvider(string textBefore)
        {
            string name = new string(textBefore.TrimEnd('.').Reverse().TakeWhile(c => char.IsLetterOrDigit(c) || c == '_' || c == '.').Reverse().ToArray());
            Type[] types = Assemblies.SelectMany(assembly => assembly.GetExportedTypes()).Where(t => t.FullName == name || (t.Name == name && Namespaces.Contains(t.Namespace))).ToArray();
            Type type = types.FirstOrDefault(t => textBefore.Contains("using " + t.Namespace + ";") || textBefore.Contains("Imports " + t.Namespace)) ?? types.FirstOrDefault();
            if (type == null)
            {
                return null;
            }
            ListMembers members = new ListMembers();
            foreach (MemberInfo member in type.GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly).Where(m => !(m is MethodInfo && ((MethodInfo)m).IsSpecialName)).GroupBy(m => m.Name).Select(g => g.First()))
            {
                IListMember item = members.AddListMember();
                item.Name = member.Name;
                item.DisplayText = member.Name;
                item.Description = member.ToString();
            }
            return members;
        }

        /// <summary>The text's Roslyn tree, by the language's own parser.</summary>
        protected abstract Microsoft.CodeAnalysis.SyntaxTree ParseTree(string text);

        /// <summary>Adds the declarations under the Roslyn node as nodes under the parent, and theirs under them.</summary>
        protected abstract void AddChildren(SyntaxNode parent, Microsoft.CodeAnalysis.SyntaxNode syntax);

        protected override SyntaxNode Parse(string text, IList<ISyntaxError> errors)
        {
            Microsoft.CodeAnalysis.SyntaxTree tree = ParseTree(text);
            AddErrors(tree.GetDiagnostics(), errors);
            SyntaxNode root = NewNode(NetNodeType.Unit, string.Empty, tree.GetRoot().GetLocation());
            AddChildren(root, tree.GetRoot());
            return root;
        }
    }

    public class CsParser : NetSyntaxParser
    {
        public CsParser()
        {
            SetFileType("c#");
        }

        protected override Microsoft.CodeAnalysis.SyntaxTree ParseTree(string text)
        {
            return Microsoft.CodeAnalysis.CSharp.CSharpSyntaxTree.ParseText(text);
        }

        protected override void AddChildren(SyntaxNode parent, Microsoft.CodeAnalysis.SyntaxNode syntax)
        {
            foreach (Microsoft.CodeAnalysis.SyntaxNode child in syntax.ChildNodes())
            {
                SyntaxNode node = null;
                if (child is Cs.UsingDirectiveSyntax)
                {
                    Cs.UsingDirectiveSyntax item = (Cs.UsingDirectiveSyntax)child;
                    node = NewNode(item.Alias == null ? NetNodeType.Using : NetNodeType.UsingAlias, item.Name.ToString(), child.GetLocation());
                }
                else if (child is Cs.BaseNamespaceDeclarationSyntax)
                {
                    node = NewNode(NetNodeType.Namespace, ((Cs.BaseNamespaceDeclarationSyntax)child).Name.ToString(), child.GetLocation());
                }
                else if (child is Cs.BaseTypeDeclarationSyntax)
                {
                    Cs.BaseTypeDeclarationSyntax type = (Cs.BaseTypeDeclarationSyntax)child;
                    node = NewNode(child is Cs.StructDeclarationSyntax ? NetNodeType.Struct : child is Cs.InterfaceDeclarationSyntax ? NetNodeType.Interface : child is Cs.EnumDeclarationSyntax ? NetNodeType.Enum : NetNodeType.Class, type.Identifier.Text, child.GetLocation());
                    node.AddAttribute(NetNodeType.Access, Access(type.Modifiers));
                }
                else if (child is Cs.DelegateDeclarationSyntax)
                {
                    Cs.DelegateDeclarationSyntax item = (Cs.DelegateDeclarationSyntax)child;
                    node = Member(NetNodeType.Delegate, item.Identifier.Text, item, item.ReturnType, item.ParameterList);
                }
                else if (child is Cs.MethodDeclarationSyntax)
                {
                    Cs.MethodDeclarationSyntax item = (Cs.MethodDeclarationSyntax)child;
                    node = Member(NetNodeType.Method, item.Identifier.Text, item, item.ReturnType, item.ParameterList);
                }
                else if (child is Cs.ConstructorDeclarationSyntax)
                {
                    Cs.ConstructorDeclarationSyntax item = (Cs.ConstructorDeclarationSyntax)child;
                    node = Member(NetNodeType.Constructor, item.Identifier.Text, item, null, item.ParameterList);
                }
                else if (child is Cs.DestructorDeclarationSyntax)
                {
                    Cs.DestructorDeclarationSyntax item = (Cs.DestructorDeclarationSyntax)child;
                    node = Member(NetNodeType.Destructor, "~" + item.Identifier.Text, item, null, item.ParameterList);
                }
                else if (child is Cs.PropertyDeclarationSyntax)
                {
                    Cs.PropertyDeclarationSyntax item = (Cs.PropertyDeclarationSyntax)child;
                    node = Member(NetNodeType.Property, item.Identifier.Text, item, item.Type, null);
                }
                else if (child is Cs.IndexerDeclarationSyntax)
                {
                    Cs.IndexerDeclarationSyntax item = (Cs.IndexerDeclarationSyntax)child;
                    node = Member(NetNodeType.Indexer, "this", item, item.Type, item.ParameterList);
                }
                else if (child is Cs.EventDeclarationSyntax)
                {
                    Cs.EventDeclarationSyntax item = (Cs.EventDeclarationSyntax)child;
                    node = Member(NetNodeType.Event, item.Identifier.Text, item, item.Type, null);
                }
                else if (child is Cs.BaseFieldDeclarationSyntax)
                {
                    Cs.BaseFieldDeclarationSyntax field = (Cs.BaseFieldDeclarationSyntax)child;
                    foreach (Cs.VariableDeclaratorSyntax variable in field.Declaration.Variables)
                    {
                        parent.Add(Member(child is Cs.EventFieldDeclarationSyntax ? NetNodeType.Event : NetNodeType.Field, variable.Identifier.Text, field, field.Declaration.Type, null));
                    }
                    continue;
                }
                if (node != null)
                {
                    parent.Add(node);
                    AddChildren(node, child);
                }
            }
        }

        private static SyntaxNode Member(NetNodeType type, string name, Cs.MemberDeclarationSyntax member, Cs.TypeSyntax dataType, Cs.BaseParameterListSyntax parameters)
        {
            SyntaxNode node = NewNode(type, name, member.GetLocation());
            node.AddAttribute(NetNodeType.Access, Access(member.Modifiers));
            node.AddAttribute(NetNodeType.DataType, dataType?.ToString());
            if (parameters != null)
            {
                SyntaxNode list = node.Add(NewNode(NetNodeType.Parameters, string.Empty, parameters.GetLocation()));
                foreach (Cs.ParameterSyntax parameter in parameters.Parameters)
                {
                    SyntaxNode item = list.Add(NewNode(NetNodeType.Parameter, parameter.Identifier.Text, parameter.GetLocation()));
                    item.AddAttribute(NetNodeType.Modifier, parameter.Modifiers.ToString());
                    item.AddAttribute(NetNodeType.DataType, parameter.Type?.ToString());
                }
            }
            return node;
        }
    }

    public class VbParser : NetSyntaxParser
    {
        public VbParser()
        {
            SetFileType("vb");
        }

        protected override Microsoft.CodeAnalysis.SyntaxTree ParseTree(string text)
        {
            return Microsoft.CodeAnalysis.VisualBasic.VisualBasicSyntaxTree.ParseText(text);
        }

        protected override void AddChildren(SyntaxNode parent, Microsoft.CodeAnalysis.SyntaxNode syntax)
        {
            foreach (Microsoft.CodeAnalysis.SyntaxNode child in syntax.ChildNodes())
            {
                SyntaxNode node = null;
                if (child is Vb.ImportsStatementSyntax)
                {
                    foreach (Vb.ImportsClauseSyntax clause in ((Vb.ImportsStatementSyntax)child).ImportsClauses)
                    {
                        parent.Add(NewNode(NetNodeType.Using, clause.ToString(), clause.GetLocation()));
                    }
                    continue;
                }
                if (child is Vb.NamespaceBlockSyntax)
                {
                    node = NewNode(NetNodeType.Namespace, ((Vb.NamespaceBlockSyntax)child).NamespaceStatement.Name.ToString(), child.GetLocation());
                }
                else if (child is Vb.TypeBlockSyntax)
                {
                    Vb.TypeStatementSyntax type = ((Vb.TypeBlockSyntax)child).BlockStatement;
                    node = NewNode(child is Vb.StructureBlockSyntax ? NetNodeType.Struct : child is Vb.InterfaceBlockSyntax ? NetNodeType.Interface : NetNodeType.Class, type.Identifier.Text, child.GetLocation());
                    node.AddAttribute(NetNodeType.Access, Access(type.Modifiers));
                }
                else if (child is Vb.EnumBlockSyntax)
                {
                    Vb.EnumStatementSyntax type = ((Vb.EnumBlockSyntax)child).EnumStatement;
                    node = NewNode(NetNodeType.Enum, type.Identifier.Text, child.GetLocation());
                    node.AddAttribute(NetNodeType.Access, Access(type.Modifiers));
                }
                else if (child is Vb.MethodBlockBaseSyntax || (child is Vb.MethodBaseSyntax && !(child.Parent is Vb.MethodBlockBaseSyntax || child.Parent is Vb.PropertyBlockSyntax || child.Parent is Vb.EventBlockSyntax)))
                {
                    Vb.MethodBaseSyntax method = child is Vb.MethodBlockBaseSyntax ? ((Vb.MethodBlockBaseSyntax)child).BlockStatement : (Vb.MethodBaseSyntax)child;
                    node = Member(method, child.GetLocation());
                }
                else if (child is Vb.PropertyBlockSyntax)
                {
                    node = Member(((Vb.PropertyBlockSyntax)child).PropertyStatement, child.GetLocation());
                }
                else if (child is Vb.EventBlockSyntax)
                {
                    node = Member(((Vb.EventBlockSyntax)child).EventStatement, child.GetLocation());
                }
                else if (child is Vb.FieldDeclarationSyntax)
                {
                    Vb.FieldDeclarationSyntax field = (Vb.FieldDeclarationSyntax)child;
                    foreach (Vb.VariableDeclaratorSyntax declarator in field.Declarators)
                    {
                        foreach (Vb.ModifiedIdentifierSyntax name in declarator.Names)
                        {
                            SyntaxNode item = parent.Add(NewNode(NetNodeType.Field, name.Identifier.Text, field.GetLocation()));
                            item.AddAttribute(NetNodeType.Access, Access(field.Modifiers));
                            item.AddAttribute(NetNodeType.DataType, (declarator.AsClause as Vb.SimpleAsClauseSyntax)?.Type.ToString());
                        }
                    }
                    continue;
                }
                if (node != null)
                {
                    parent.Add(node);
                    AddChildren(node, child);
                }
            }
        }

        private static SyntaxNode Member(Vb.MethodBaseSyntax method, Location location)
        {
            NetNodeType type = NetNodeType.Method;
            string name = string.Empty;
            string dataType = null;
            if (method is Vb.SubNewStatementSyntax)
            {
                type = NetNodeType.Constructor;
                name = "New";
            }
            else if (method is Vb.MethodStatementSyntax)
            {
                name = ((Vb.MethodStatementSyntax)method).Identifier.Text;
                dataType = ((Vb.MethodStatementSyntax)method).AsClause?.Type.ToString();
            }
            else if (method is Vb.DelegateStatementSyntax)
            {
                type = NetNodeType.Delegate;
                name = ((Vb.DelegateStatementSyntax)method).Identifier.Text;
            }
            else if (method is Vb.PropertyStatementSyntax)
            {
                type = NetNodeType.Property;
                name = ((Vb.PropertyStatementSyntax)method).Identifier.Text;
                dataType = (((Vb.PropertyStatementSyntax)method).AsClause as Vb.SimpleAsClauseSyntax)?.Type.ToString();
            }
            else if (method is Vb.EventStatementSyntax)
            {
                type = NetNodeType.Event;
                name = ((Vb.EventStatementSyntax)method).Identifier.Text;
            }
            else
            {
                return null;
            }
            SyntaxNode node = NewNode(type, name, location);
            node.AddAttribute(NetNodeType.Access, Access(method.Modifiers));
            node.AddAttribute(NetNodeType.DataType, dataType);
            if (method.ParameterList != null && type != NetNodeType.Property && type != NetNodeType.Event)
            {
                SyntaxNode list = node.Add(NewNode(NetNodeType.Parameters, string.Empty, method.ParameterList.GetLocation()));
                foreach (Vb.ParameterSyntax parameter in method.ParameterList.Parameters)
                {
                    SyntaxNode item = list.Add(NewNode(NetNodeType.Parameter, parameter.Identifier.Identifier.Text, parameter.GetLocation()));
                    item.AddAttribute(NetNodeType.Modifier, parameter.Modifiers.ToString());
                    item.AddAttribute(NetNodeType.DataType, parameter.AsClause?.Type.ToString());
                }
            }
            return node;
        }
    }

    /// <summary>
    /// JavaScript, parsed by Acornima: functions (declared, or assigned to a variable) and class
    /// methods are method nodes with their parameters; classes are class nodes, other top-level
    /// variables fields. A parse stops at its first error.
    /// </summary>
    public class JavaScriptParser : SyntaxParser
    {
        public JavaScriptParser()
        {
            SetFileType("jscript");
        }

        protected override SyntaxNode Parse(string text, IList<ISyntaxError> errors)
        {
            string[] lines = text.Split('\n');
            SyntaxNode root = new SyntaxNode(NetNodeType.Unit, string.Empty, Point.Empty, new Point(lines[lines.Length - 1].Length, lines.Length - 1));
            try
            {
                AddChildren(root, new Acornima.Parser().ParseScript(text), true);
            }
            catch (Acornima.ParseErrorException ex)
            {
                Point point = new Point(ex.Column, ex.LineNumber - 1);
                errors.Add(new SyntaxError(point, point, ex.Description));
            }
            return root;
        }

        private static SyntaxNode NewNode(NetNodeType type, string name, Acornima.Ast.Node node)
        {
            Acornima.SourceLocation location = node.Location;
            return new SyntaxNode(type, name, new Point(location.Start.Column, location.Start.Line - 1), new Point(location.End.Column, location.End.Line - 1));
        }

        private static void AddChildren(SyntaxNode parent, Acornima.Ast.Node syntax, bool topLevel)
        {
            foreach (Acornima.Ast.Node child in syntax.ChildNodes)
            {
                if (child == null)
                {
                    continue;
                }
                SyntaxNode node = null;
                Acornima.Ast.IFunction function = null;
                if (child is Acornima.Ast.FunctionDeclaration)
                {
                    function = (Acornima.Ast.IFunction)child;
                    node = NewNode(NetNodeType.Method, function.Id?.Name, child);
                }
                else if (child is Acornima.Ast.MethodDefinition)
                {
                    function = ((Acornima.Ast.MethodDefinition)child).Value;
                    node = NewNode(NetNodeType.Method, (((Acornima.Ast.MethodDefinition)child).Key as Acornima.Ast.Identifier)?.Name, child);
                }
                else if (child is Acornima.Ast.ClassDeclaration)
                {
                    node = NewNode(NetNodeType.Class, ((Acornima.Ast.ClassDeclaration)child).Id?.Name, child);
                }
                else if (child is Acornima.Ast.VariableDeclarator && ((Acornima.Ast.VariableDeclarator)child).Id is Acornima.Ast.Identifier)
                {
                    Acornima.Ast.VariableDeclarator variable = (Acornima.Ast.VariableDeclarator)child;
                    function = variable.Init as Acornima.Ast.IFunction;
                    if (function != null || topLevel)
                    {
                        node = NewNode(function != null ? NetNodeType.Method : NetNodeType.Field, ((Acornima.Ast.Identifier)variable.Id).Name, child);
                    }
                }
                if (node == null)
                {
                    AddChildren(parent, child, topLevel && (child is Acornima.Ast.VariableDeclaration || child is Acornima.Ast.ExpressionStatement));
                    continue;
                }
                parent.Add(node);
                if (function != null)
                {
                    SyntaxNode list = node.Add(new SyntaxNode(NetNodeType.Parameters, string.Empty, node.Position, node.Position));
                    foreach (Acornima.Ast.Node parameter in function.Params)
                    {
                        list.Add(NewNode(NetNodeType.Parameter, (parameter as Acornima.Ast.Identifier)?.Name ?? parameter.ToString(), parameter));
                    }
                    AddChildren(node, function.Body, false);
                }
                else
                {
                    AddChildren(node, child, false);
                }
            }
        }
    }
}
