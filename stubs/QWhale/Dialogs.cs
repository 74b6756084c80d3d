/*
 * Stand-in for the QWhale editor library (not the library itself): the editor's settings and its
 * modal dialogs. SyntaxSettings are what the editor's view honours (font, word wrap) and the
 * options it keeps (outlining, outline and gutter options); PersistentSettings write and read them
 * as XML. The find/replace dialog searches the editor it is shown for; the go-to dialog moves its
 * caret to a line; DlgSyntaxSettings edits a SyntaxSettings.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using QWhale.Editor.TextSource;

namespace QWhale.Editor
{
    [Flags]
    public enum OutlineOptions
    {
        None = 0
    }

    [Flags]
    public enum GutterOptions
    {
        None = 0
    }

    public interface IPersistentSettings
    {
        void Assign(IPersistentSettings source);
    }

    /// <summary>
    /// Settings that copy themselves (their public read-write properties) and live in an XML file.
    /// </summary>
    public class PersistentSettings : IPersistentSettings
    {
        public void Assign(IPersistentSettings source)
        {
            foreach (PropertyInfo property in GetType().GetProperties())
            {
                if (property.CanRead && property.CanWrite && property.DeclaringType.IsInstanceOfType(source))
                {
                    property.SetValue(this, property.GetValue(source));
                }
            }
        }

        public void LoadFile(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                Assign((IPersistentSettings)new XmlSerializer(GetType()).Deserialize(stream));
            }
        }

        public void SaveFile(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
            {
                new XmlSerializer(GetType()).Serialize(stream, this);
            }
        }
    }

    public class SyntaxSettings : PersistentSettings
    {
        public string FontName { get; set; } = FontFamily.GenericMonospace.Name;
        public float FontSize { get; set; } = 10f;
        public bool WordWrap { get; set; }
        public bool AllowOutlining { get; set; }
        public OutlineOptions OutlineOptions { get; set; }
        public GutterOptions GutterOptions { get; set; }

        public void LoadFromEdit(ISyntaxEdit edit)
        {
            SyntaxEdit syntaxEdit = (SyntaxEdit)edit;
            FontName = syntaxEdit.Font.FontFamily.Name;
            FontSize = syntaxEdit.Font.Size;
            WordWrap = syntaxEdit.WordWrap;
            AllowOutlining = edit.Outlining.AllowOutlining;
        }

        /// <summary>
        /// Sets the settings on an editor; outlining only where a syntax parser gives the text a
        /// structure (isParser).
        /// </summary>
        public void ApplyToEdit(ISyntaxEdit edit, bool isParser)
        {
            SyntaxEdit syntaxEdit = (SyntaxEdit)edit;
            syntaxEdit.Font = new Font(FontName, FontSize);
            syntaxEdit.WordWrap = WordWrap;
            edit.Outlining.AllowOutlining = AllowOutlining && isParser;
        }
    }
}

namespace QWhale.Editor.Dialogs
{
    /// <summary>What the dialogs share: their fixed frame, and OK and Cancel buttons.</summary>
    internal static class DialogLayout
    {
        /// <summary>A fixed dialog of that client size, centred on its owner, off the taskbar.</summary>
        public static void Frame(Form form, int width, int height)
        {
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new Size(width, height);
            form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
        }

        /// <summary>OK at that place and Cancel beside it, added last; Enter and Escape press them.</summary>
        public static void AddOkCancel(Form form, int left, int top)
        {
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.SetBounds(left, top, 75, 23);
            cancel.SetBounds(left + 85, top, 75, 23);
            form.Controls.AddRange(new Control[] { ok, cancel });
            form.AcceptButton = ok;
            form.CancelButton = cancel;
        }
    }

    /// <summary>
    /// Find (and replace) in one editor: Find next, Replace, Replace all; not found is said in the
    /// dialog.
    /// </summary>
    public class SearchModalDialog : Form, ISearchDialog
    {
        public readonly TextBox FindText = new TextBox();
        public readonly TextBox ReplaceText = new TextBox();
        public readonly CheckBox MatchCase = new CheckBox { Text = "Match case" };
        public readonly CheckBox WholeWord = new CheckBox { Text = "Whole word" };
        public readonly Button FindNext = new Button { Text = "Find next" };
        public readonly Button ReplaceButton = new Button { Text = "Replace" };
        public readonly Button ReplaceAllButton = new Button { Text = "Replace all" };
        public readonly Label Status = new Label();
        private ISearch _search;

        public SearchModalDialog()
        {
            DialogLayout.Frame(this, 420, 130);
            Control[] controls = { new Label { Text = "Find what:" }, FindText, FindNext, new Label { Text = "Replace with:" }, ReplaceText, ReplaceButton, MatchCase, WholeWord, ReplaceAllButton, Status };
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i].SetBounds(10 + (i % 3) * 135, 10 + (i / 3) * 30, 125, 23);
                Controls.Add(controls[i]);
            }
            FindNext.Click += (sender, e) => Say(_search.Find(FindText.Text, Options()), "Not found");
            ReplaceButton.Click += (sender, e) => Say(_search.Replace(FindText.Text, ReplaceText.Text, Options()), "Not found");
            ReplaceAllButton.Click += (sender, e) =>
            {
                int count;
                _search.ReplaceAll(FindText.Text, ReplaceText.Text, Options(), out count);
                Status.Text = count + " replaced";
            };
            AcceptButton = FindNext;
        }

        private SearchOptions Options()
        {
            return (MatchCase.Checked ? SearchOptions.CaseSensitive : SearchOptions.None) | (WholeWord.Checked ? SearchOptions.WholeWordsOnly : SearchOptions.None);
        }

        private void Say(bool found, string notFound)
        {
            Status.Text = found ? string.Empty : notFound;
        }

        /// <summary>Shows the dialog for an editor, with its replace part or not.</summary>
        public void Execute(ISearch search, bool replace)
        {
            _search = search;
            Text = replace ? "Replace" : "Find";
            ReplaceText.Enabled = ReplaceButton.Enabled = ReplaceAllButton.Enabled = replace;
            MatchCase.Checked = (search.SearchOptions & SearchOptions.CaseSensitive) != 0;
            WholeWord.Checked = (search.SearchOptions & SearchOptions.WholeWordsOnly) != 0;
            Status.Text = string.Empty;
            ShowDialog();
        }
    }

    /// <summary>Asks for a line number (from 1) and moves the editor's caret to that line.</summary>
    public class GotoLineDialog : Form, IGotoLineDialog
    {
        public readonly NumericUpDown Line = new NumericUpDown { Minimum = 1 };

        public GotoLineDialog()
        {
            Text = "Go to line";
            DialogLayout.Frame(this, 260, 75);
            Line.SetBounds(10, 10, 240, 23);
            Controls.Add(Line);
            DialogLayout.AddOkCancel(this, 90, 42);
        }

        public void Execute(SyntaxEdit edit)
        {
            Line.Maximum = edit.Source.Text.Split('\n').Length;
            Line.Value = Math.Min(Line.Maximum, edit.Position.Y + 1);
            if (ShowDialog() == DialogResult.OK)
            {
                edit.MoveToLine((int)Line.Value);
            }
        }
    }

    /// <summary>The editor options: font, size, word wrap, outlining.</summary>
    public class DlgSyntaxSettings : Form
    {
        public readonly TextBox FontName = new TextBox();
        public readonly NumericUpDown FontSize = new NumericUpDown { Minimum = 6, Maximum = 72, DecimalPlaces = 1 };
        public readonly CheckBox WordWrap = new CheckBox { Text = "Word wrap" };
        public readonly CheckBox AllowOutlining = new CheckBox { Text = "Outlining" };

        public SyntaxSettings SyntaxSettings { get; } = new SyntaxSettings();

        public DlgSyntaxSettings()
        {
            Text = "Options";
            DialogLayout.Frame(this, 300, 160);
            Control[] controls = { new Label { Text = "Font:" }, FontName, new Label { Text = "Size:" }, FontSize, WordWrap, AllowOutlining };
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i].SetBounds(10 + (i % 2) * 90, 10 + (i / 2) * 30, i % 2 == 0 ? 80 : 200, 23);
                Controls.Add(controls[i]);
            }
            DialogLayout.AddOkCancel(this, 130, 125);
            Load += (sender, e) =>
            {
                FontName.Text = SyntaxSettings.FontName;
                FontSize.Value = (decimal)SyntaxSettings.FontSize;
                WordWrap.Checked = SyntaxSettings.WordWrap;
                AllowOutlining.Checked = SyntaxSettings.AllowOutlining;
            };
            FormClosing += (sender, e) =>
            {
                if (DialogResult == DialogResult.OK)
                {
                    SyntaxSettings.FontName = FontName.Text;
                    SyntaxSettings.FontSize = (float)FontSize.Value;
                    SyntaxSettings.WordWrap = WordWrap.Checked;
                    SyntaxSettings.AllowOutlining = AllowOutlining.Checked;
                }
            };
        }
    }
}
