namespace ALVIMEX.Plugin.DeveloperTools
{
    partial class JScriptForm
    {
        private System.ComponentModel.IContainer components;
        private QWhale.Editor.SyntaxEdit QSyntaxEditor;
        private System.Windows.Forms.Button RunScriptButton;
        private System.Windows.Forms.TextBox scriptResultTextBox;
        private QWhale.Syntax.Parsers.JavaScriptParser javaScriptParser1;
        private QWhale.Editor.SyntaxEdit qWhaleSyntaxEditor;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JScriptForm));
            this.RunScriptButton = new System.Windows.Forms.Button();
            this.scriptResultTextBox = new System.Windows.Forms.TextBox();
            this.javaScriptParser1 = new QWhale.Syntax.Parsers.JavaScriptParser();
            this.qWhaleSyntaxEditor = new QWhale.Editor.SyntaxEdit(this.components);
            this.SuspendLayout();
            // 
            // RunScriptButton
            // 
            this.RunScriptButton.Location = new System.Drawing.Point(12, 12);
            this.RunScriptButton.Name = "RunScriptButton";
            this.RunScriptButton.Size = new System.Drawing.Size(75, 23);
            this.RunScriptButton.TabIndex = 4;
            this.RunScriptButton.Text = "RunScript";
            this.RunScriptButton.UseVisualStyleBackColor = true;
            this.RunScriptButton.Click += new System.EventHandler(this.RunScriptButton_Click);
            // 
            // scriptResultTextBox
            // 
            this.scriptResultTextBox.Location = new System.Drawing.Point(102, 12);
            this.scriptResultTextBox.Name = "scriptResultTextBox";
            this.scriptResultTextBox.Size = new System.Drawing.Size(593, 20);
            this.scriptResultTextBox.TabIndex = 2;
            // 
            // javaScriptParser1
            // 
            this.javaScriptParser1.CodeCompletionChars = new char[] { '.', '(', ',', '/' };
            this.javaScriptParser1.DefaultState = 0;
            this.javaScriptParser1.Options = ((QWhale.Syntax.SyntaxOptions)(3535));
            this.javaScriptParser1.ParseInterval = 1000;
            this.javaScriptParser1.XmlScheme = resources.GetString("javaScriptParser1.XmlScheme");
            // 
            // qWhaleSyntaxEditor
            // 
            this.qWhaleSyntaxEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.qWhaleSyntaxEditor.BackColor = System.Drawing.SystemColors.Window;
            this.qWhaleSyntaxEditor.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.qWhaleSyntaxEditor.Font = new System.Drawing.Font("Courier New", 10F);
            this.qWhaleSyntaxEditor.Lexer = this.javaScriptParser1;
            this.qWhaleSyntaxEditor.Location = new System.Drawing.Point(12, 41);
            this.qWhaleSyntaxEditor.Name = "qWhaleSyntaxEditor";
            this.qWhaleSyntaxEditor.Outlining.ImageSize = 8;
            this.qWhaleSyntaxEditor.SearchGlobal = false;
            this.qWhaleSyntaxEditor.Size = new System.Drawing.Size(683, 447);
            this.qWhaleSyntaxEditor.TabIndex = 7;
            this.qWhaleSyntaxEditor.Text = "";
            this.qWhaleSyntaxEditor.NeedCodeCompletion += new QWhale.Syntax.CodeCompletionEvent(this.qWhaleSyntaxEditor_NeedCodeCompletion);
            // 
            // JScriptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 500);
            this.Controls.Add(this.qWhaleSyntaxEditor);
            this.Controls.Add(this.RunScriptButton);
            this.Controls.Add(this.scriptResultTextBox);
            this.Name = "JScriptForm";
            this.Text = "Javascript Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BlockScriptForm_FormClosing);
            this.Load += new System.EventHandler(this.BlockScriptForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
