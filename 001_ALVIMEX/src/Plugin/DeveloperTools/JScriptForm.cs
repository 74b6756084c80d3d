/*
 * A JavaScript editor window: a syntax-highlighting editor, a run button and a result box. The
 * form's code supplies completion data. When the editor asks for completion, a fixed member list
 * (print, evaluate) is offered for type and member requests, and parameter hints are rewritten as
 * "qualifier type paramN". Closing by the user only hides the form, so one instance can be shown
 * again later.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using QWhale.Editor;

using ALVIMEX.Model;
using ALVIMEX.SDK;

using QWhale.Syntax;
using QWhale.Syntax.CodeCompletion;

namespace ALVIMEX.Plugin.DeveloperTools
{
    public partial class JScriptForm : System.Windows.Forms.Form
    {
        private QWhale.Editor.TextSource.SearchOptions CurrentSearchOptions;

        /// <summary>
        /// Returns the editor that InitializeComponent creates, places on the form and binds to the
        /// JavaScript parser.
        /// </summary>
        public QWhale.Editor.SyntaxEdit QWhaleSyntaxEditor
        {
            get { return qWhaleSyntaxEditor; }
        }

        public Button Run
        {
            get { return RunScriptButton; }
        }

        public TextBox ScriptResultTextBox
        {
            get { return scriptResultTextBox; }
        }

        /// <summary>
        /// Editing is enabled only after the designer setup has run.
        /// </summary>
        public JScriptForm()
        {
            InitializeComponent();
            QWhaleSyntaxEditor.ReadOnly = false;
        }

        private void BlockScriptForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Cancelling and hiding keeps the form and its script alive for reuse. Form.Close() called
        /// from code also reports UserClosing, so it is hidden too. Other reasons, such as a
        /// Windows shutdown, let the form close.
        /// </summary>
        private void BlockScriptForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
                return;
            }
        }

        private void RunScriptButton_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// A member list opens only when it is triggered by '.'. Members carry display markup, a
        /// type, a qualifier and an image index. Parameter requests keep the parser's provider and
        /// only relabel its parameters. Every other request clears the provider, so nothing is
        /// shown.
        /// </summary>
        private void qWhaleSyntaxEditor_NeedCodeCompletion(object sender, CodeCompletionArgs e)
        {
            if (e.CompletionType == CodeCompletionType.DataType ||
               e.CompletionType == CodeCompletionType.CreationOfType ||
               (e.CompletionType == CodeCompletionType.MemberList && e.KeyChar == '.'))
            {
                ICodeCompletionProvider provider = new ListMembers();
                provider.ShowDescriptions = true;
                ((ListMembers)provider).ShowResults = false;
                ((ListMembers)provider).ShowQualifiers = false;

                IListMember lm1 = ((ListMembers)provider).AddListMember();
                lm1.Name = "print";
                lm1.DisplayText = "<b>print</b>";
                lm1.DataType = "void";
                lm1.Qualifier = "public";
                lm1.ImageIndex = 1;
                lm1.Description = "void print(ref string line)";

                IListMember lm2 = ((ListMembers)provider).AddListMember();
                lm2.Name = "evaluate";
                lm2.DisplayText = "<b>evaluate</b>";
                lm2.DataType = "double";
                lm2.Qualifier = "protected";
                lm2.ImageIndex = 2;
                lm2.Description = "double evaluate(string expression)";

                e.NeedShow = true;
                e.Provider = provider;
                e.ToolTip = false;
            }
            else if (e.CompletionType == CodeCompletionType.Parameter && e.Provider != null && e.Provider is ParameterInfo)
            {
                //set custom param text
                foreach (ICodeCompletionProviderItem item in (ParameterInfo)e.Provider)
                {
                    // The cast assumes every item in the parameter provider is a list member, and
                    // throws otherwise.
                    IListMember member = (IListMember)item;
                    for (int i = 0; i < member.Parameters.Count; i++)
                    {
                        UpdateParamText(member.Parameters[i], i);
                    }
                }
            }
            else e.Provider = null;
        }
        /// <summary>
        /// With qualifier "ref", type "string" and index 0, the text becomes "ref string param1".
        /// The index is zero-based, while the labels start at 1.
        /// </summary>
        private void UpdateParamText(IParameterMember param, int index)
        {
            param.Text = JoinWithSpace(new string[] { param.Qualifier, param.DataType, string.Format("param{0}", index + 1) });
        }

        /// <summary>
        /// Joins the non-empty strings with single spaces. A leading empty entry is replaced by the
        /// next one, so {"", "int", "param2"} gives "int param2" with no leading space.
        /// </summary>
        private string JoinWithSpace(string[] arr)
        {
            string result = string.Empty;
            foreach(string s in arr)
            {
                if (result == string.Empty)
                {
                    result = s;
                }
                else if (s != string.Empty)
                {
                    result += " " + s;
                }
            }
            return result;
        }
    }
}
