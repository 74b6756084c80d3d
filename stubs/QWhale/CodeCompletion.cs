/*
 * Stand-in for the QWhale editor library (not the library itself): the node types of the parsers'
 * trees and the code-completion providers that 001's forms fill or read. Names and values of
 * NetNodeType are those the window tests and shows ("Class : Name" in the code explorer; the
 * attributes Access, Modifier and DataType of members and parameters).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QWhale.Syntax.CodeCompletion
{
    public enum NetNodeType
    {
        Unit = 1,
        Using = 2,
        UsingAlias = 3,
        Namespace = 7,
        Class = 8,
        Struct = 9,
        Interface = 11,
        Enum = 12,
        Field = 14,
        Method = 18,
        Constructor = 19,
        Destructor = 20,
        Delegate = 21,
        Indexer = 22,
        Event = 23,
        Property = 26,
        Parameter = 27,
        Parameters = 28,
        DataType = 37,
        Access = 45,
        Modifier = 49
    }

    public interface ICodeCompletionProviderItem
    {
    }

    public interface ICodeCompletionProvider : IEnumerable<ICodeCompletionProviderItem>
    {
        bool ShowDescriptions { get; set; }
    }

    public interface IParameterMember
    {
        string Text { get; set; }
        string Qualifier { get; set; }
        string DataType { get; set; }
    }

    public interface IListMember : ICodeCompletionProviderItem
    {
        string Name { get; set; }
        string DisplayText { get; set; }
        string DataType { get; set; }
        string Qualifier { get; set; }
        int ImageIndex { get; set; }
        string Description { get; set; }
        IList<IParameterMember> Parameters { get; }
    }

    public class ParameterMember : IParameterMember
    {
        public string Text { get; set; }
        public string Qualifier { get; set; } = string.Empty;
        public string DataType { get; set; } = string.Empty;
    }

    public class ListMember : IListMember
    {
        public string Name { get; set; }
        public string DisplayText { get; set; }
        public string DataType { get; set; }
        public string Qualifier { get; set; }
        public int ImageIndex { get; set; }
        public string Description { get; set; }
        public IList<IParameterMember> Parameters { get; } = new List<IParameterMember>();

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A list of members to pick from (after a '.').
    /// </summary>
    public class ListMembers : ICodeCompletionProvider
    {
        private readonly List<ICodeCompletionProviderItem> _items = new List<ICodeCompletionProviderItem>();

        public bool ShowDescriptions { get; set; }
        public bool ShowResults { get; set; }
        public bool ShowQualifiers { get; set; }

        public IListMember AddListMember()
        {
            ListMember member = new ListMember();
            _items.Add(member);
            return member;
        }

        public IEnumerator<ICodeCompletionProviderItem> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The signatures of a method (after a '(' or ','), whose parameter texts the form may rewrite.
    /// </summary>
    public class ParameterInfo : ListMembers
    {
    }
}

namespace QWhale.Editor.CodeCompletion
{
    using QWhale.Syntax;

    public interface ICodeCompletion
    {
        event CodeCompletionEvent NeedCodeCompletion;
        ICodeCompletionBox CodeCompletionBox { get; }
    }

    public interface ICodeCompletionBox
    {
        event EventHandler SelectionChanged;
    }

    public interface ICodeCompletionWindow
    {
        ImageList Images { get; set; }
    }
}
