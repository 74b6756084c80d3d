/*
 * Hosts a JavaScript-highlighting script editor with find, replace and replace-all, plus Save and
 * Run buttons and a result box that owning code reaches through the public properties. The three
 * search handlers share one SearchOptions value, and the two check boxes each switch their own
 * flag in it. Save becomes enabled after the first text change. When the user closes the window it
 * is hidden instead of disposed, so the same instance and its text can be shown again.
 */
using QWhale.Editor;
using QWhale.Editor.Outline;
using QWhale.Editor.TextSource;
using QWhale.Syntax;
using System;
using System.Windows.Forms;
using QWhale.Syntax.Lexer;
using QWhale.Syntax.Parsers;
using ALVIMEX.SDK;
using ALVIMEX.CatalogHelper;

using static ALVIMEX.SDK.CatalogEnum;

namespace ALVIMEX.Plugin.DeveloperTools
{
    public partial class BlockScriptForm : Form
    {
        public QWhale.Editor.SyntaxEdit QWhaleSyntaxEditor
        {
            get { return qWhaleSyntaxEditor; }
        }

        public Button Save
        {
            get { return SaveButton; }
        }

        public Button Run
        {
            get { return RunScriptButton; }
        }

        public TextBox ScriptResultTextBox
        {
            get { return scriptResultTextBox; }
        }

        public BlockScriptForm()
        {
            InitializeComponent();
            // Save starts disabled and is enabled only by the editor's TextChanged handler below.
            Save.Enabled = false;
            QWhaleSyntaxEditor.ReadOnly = false;
        }

        private void BlockScriptForm_Load(object sender, EventArgs e)
        {

        }

        private void FindButton_Click(object sender, EventArgs e)
        {
            qWhaleSyntaxEditor.Focus();
            qWhaleSyntaxEditor.Find(findTextBox.Text, CurrentSearchOptions);
        }

        private void ReplaceButton_Click(object sender, EventArgs e)
        {
            qWhaleSyntaxEditor.Focus();
            qWhaleSyntaxEditor.Replace(findTextBox.Text, replaceTextBox.Text, CurrentSearchOptions);
        }

        private void ReplaceAllButton_Click(object sender, EventArgs e)
        {
            int replacementsCount = 0;
            qWhaleSyntaxEditor.Focus();
            // The editor writes the number of replacements into replacementsCount, and the handler
            // discards it.
            qWhaleSyntaxEditor.ReplaceAll(findTextBox.Text, replaceTextBox.Text, CurrentSearchOptions, out replacementsCount);
        }

        private void Save_Click(object sender, EventArgs e)
        {
        }

        private void qWhaleSyntaxEditor_TextChanged(object sender, EventArgs e)
        {
            Save.Enabled = true;
        }

        /// <summary>
        /// Starts with no flags set, so searches are case-insensitive and match partial words until
        /// a check box changes it.
        /// </summary>
        SearchOptions CurrentSearchOptions;
        private void WholeWordsOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Only the WholeWordsOnly bit is set or cleared, so the CaseSensitive choice is kept.
            if (WholeWordsOnly.Checked)
                CurrentSearchOptions |= SearchOptions.WholeWordsOnly;
            else
                CurrentSearchOptions &= ~SearchOptions.WholeWordsOnly;
        }

        private void CaseSensitive_CheckedChanged(object sender, EventArgs e)
        {
            if (CaseSensitive.Checked)
                CurrentSearchOptions |= SearchOptions.CaseSensitive;
            else
                CurrentSearchOptions &= ~SearchOptions.CaseSensitive;
        }

        private void BlockScriptForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is cancelled. Other reasons, such as Windows shutting down or the
            // application exiting, let the form close and be disposed.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void RunScriptButton_Click(object sender, EventArgs e)
        {
        }
    }
}
