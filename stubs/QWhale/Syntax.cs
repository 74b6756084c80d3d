/*
 * Stand-in for the QWhale editor library (not the library itself): the syntax side that 001's
 * Developer Tools window reads. A lexer has a scheme whose FileType names its language ("c#", "vb",
 * "jscript"); a syntax parser keeps a tree of nodes built from the text (each node: its NetNodeType,
 * name, start and end points, attributes, children, errors). Points are X = column, Y = line,
 * both counted from 0. The parsing itself is handed on to Roslyn and Acornima (Parsers.cs).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using QWhale.Editor;
using QWhale.Syntax.CodeCompletion;

namespace QWhale.Syntax
{
    public interface ILexer
    {
        IScheme Scheme { get; }
    }

    public interface IScheme
    {
        string FileType { get; }
    }

    /// <summary>
    /// A language scheme: the plain XML of the files in schemes/, which names the language type,
    /// e.g. &lt;Scheme&gt;&lt;FileType&gt;c#&lt;/FileType&gt;&lt;/Scheme&gt;.
    /// </summary>
    public class Scheme : IScheme, IImport
    {
        public string FileType { get; set; } = string.Empty;

        public void LoadFile(string fileName)
        {
            LoadXml(File.ReadAllText(fileName));
        }

        public void LoadXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            FileType = doc.DocumentElement.SelectSingleNode("FileType")?.InnerText ?? string.Empty;
        }
    }

    public interface ISyntaxParser : ILexer
    {
        event EventHandler TextReparsed;
        ISyntaxTree SyntaxTree { get; }
        ISyntaxNode GetNodeAt(Point position);
        SyntaxOptions Options { get; set; }
    }

    public interface ISyntaxTree
    {
        ISyntaxNode Root { get; }
    }

    public interface ISyntaxNode
    {
        int NodeType { get; }
        string Name { get; }
        ISyntaxNode Parent { get; }
        Point Position { get; }
        bool HasErrors { get; }
        IEnumerable<ISyntaxError> Errors { get; }
        bool HasChildren { get; }
        IList<ISyntaxNode> ChildList { get; }
        bool HasAttributes { get; }
        IList<ISyntaxAttribute> AttributeList { get; }
        ISyntaxNode FindNode(int nodeType);
        ISyntaxAttribute FindAttribute(string name);
    }

    public interface ISyntaxAttribute
    {
        string Name { get; }
        object Value { get; }
    }

    public interface IRange
    {
        Point StartPoint { get; }
        Point EndPoint { get; }
    }

    public interface ISyntaxError
    {
        Point Position { get; }
        string Description { get; }
        IRange Range { get; }
    }

    public class SyntaxAttribute : ISyntaxAttribute
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class SyntaxRange : IRange
    {
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }
    }

    public class SyntaxError : ISyntaxError
    {
        public SyntaxError(Point start, Point end, string description)
        {
            Range = new SyntaxRange { StartPoint = start, EndPoint = end };
            Description = description;
        }

        public Point Position { get { return Range.StartPoint; } }
        public string Description { get; private set; }
        public IRange Range { get; private set; }
    }

    /// <summary>
    /// A node of the tree: it spans Position to EndPoint in the text.
    /// </summary>
    public class SyntaxNode : ISyntaxNode
    {
        private readonly List<ISyntaxNode> _children = new List<ISyntaxNode>();
        private readonly List<ISyntaxAttribute> _attributes = new List<ISyntaxAttribute>();
        private readonly List<ISyntaxError> _errors = new List<ISyntaxError>();

        public SyntaxNode(NetNodeType nodeType, string name, Point start, Point end)
        {
            NodeType = (int)nodeType;
            Name = name ?? string.Empty;
            Position = start;
            EndPoint = end;
        }

        public int NodeType { get; private set; }
        public string Name { get; private set; }
        public ISyntaxNode Parent { get; private set; }
        public Point Position { get; private set; }
        public Point EndPoint { get; private set; }
        public bool HasErrors { get { return _errors.Count > 0; } }
        public IEnumerable<ISyntaxError> Errors { get { return _errors; } }
        public bool HasChildren { get { return _children.Count > 0; } }
        public IList<ISyntaxNode> ChildList { get { return _children; } }
        public bool HasAttributes { get { return _attributes.Count > 0; } }
        public IList<ISyntaxAttribute> AttributeList { get { return _attributes; } }

        public SyntaxNode Add(SyntaxNode child)
        {
            child.Parent = this;
            _children.Add(child);
            return child;
        }

        public void AddAttribute(NetNodeType name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                _attributes.Add(new SyntaxAttribute { Name = name.ToString(), Value = value });
            }
        }

        public void AddError(ISyntaxError error)
        {
            _errors.Add(error);
        }

        /// <summary>
        /// The first child of that node type.
        /// </summary>
        public ISyntaxNode FindNode(int nodeType)
        {
            return _children.Find(child => child.NodeType == nodeType);
        }

        public ISyntaxAttribute FindAttribute(string name)
        {
            return _attributes.Find(attribute => attribute.Name == name);
        }

        public bool Contains(Point point)
        {
            return Compare(Position, point) <= 0 && Compare(point, EndPoint) <= 0;
        }

        public static int Compare(Point a, Point b)
        {
            return a.Y != b.Y ? a.Y.CompareTo(b.Y) : a.X.CompareTo(b.X);
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class SyntaxTree : ISyntaxTree
    {
        public ISyntaxNode Root { get; set; }
    }

    /// <summary>
    /// A list of nodes (the form keeps one and never reads it).
    /// </summary>
    public class SyntaxNodes : List<ISyntaxNode>
    {
    }

    [Flags]
    public enum SyntaxOptions
    {
        None = 0
    }

    public delegate void CodeCompletionEvent(object sender, CodeCompletionArgs e);

    public enum CodeCompletionType
    {
        MemberList = 0,
        DataType = 1,
        CreationOfType = 2,
        Parameter = 3
    }

    /// <summary>
    /// Asks the form what to offer when a completion character is typed: a member list after '.',
    /// parameter hints after '(' or ','.
    /// </summary>
    public class CodeCompletionArgs : EventArgs
    {
        public CodeCompletionArgs(CodeCompletionType completionType, char keyChar)
        {
            CompletionType = completionType;
            KeyChar = keyChar;
        }

        public CodeCompletionType CompletionType { get; private set; }
        public char KeyChar { get; private set; }
        public ICodeCompletionProvider Provider { get; set; }
        public bool NeedShow { get; set; }
        public bool ToolTip { get; set; }
    }

    public delegate void MemberLookupEvent(object sender, MemberLookupEventArgs e);

    public class MemberLookupEventArgs : EventArgs
    {
        public MemberLookupEventArgs(object member)
        {
            Member = member;
        }

        public object Member { get; private set; }
        public object Result { get; set; }
    }
}
