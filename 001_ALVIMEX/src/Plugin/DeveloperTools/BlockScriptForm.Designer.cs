namespace ALVIMEX.Plugin.DeveloperTools
{
    partial class BlockScriptForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private QWhale.Editor.SyntaxEdit QSyntaxEditor;
        private System.Windows.Forms.Button ReplaceButton;
        private System.Windows.Forms.TextBox findTextBox;
        private System.Windows.Forms.Button FindButton;
        private System.Windows.Forms.TextBox replaceTextBox;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.CheckBox WholeWordsOnly;
        private System.Windows.Forms.CheckBox CaseSensitive;
        private System.Windows.Forms.Button ReplaceAll;


        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JScriptForm));
            this.ReplaceButton = new System.Windows.Forms.Button();
            this.findTextBox = new System.Windows.Forms.TextBox();
            this.FindButton = new System.Windows.Forms.Button();
            this.replaceTextBox = new System.Windows.Forms.TextBox();
            this.SaveButton = new System.Windows.Forms.Button();
            this.WholeWordsOnly = new System.Windows.Forms.CheckBox();
            this.CaseSensitive = new System.Windows.Forms.CheckBox();
            this.ReplaceAll = new System.Windows.Forms.Button();
            this.RunScriptButton = new System.Windows.Forms.Button();
            this.scriptResultTextBox = new System.Windows.Forms.TextBox();
            this.javaScriptParser1 = new QWhale.Syntax.Parsers.JavaScriptParser();
            this.qWhaleSyntaxEditor = new QWhale.Editor.SyntaxEdit(this.components);
            this.SuspendLayout();
            // 
            // ReplaceButton
            // 
            this.ReplaceButton.Location = new System.Drawing.Point(314, 39);
            this.ReplaceButton.Name = "ReplaceButton";
            this.ReplaceButton.Size = new System.Drawing.Size(75, 23);
            this.ReplaceButton.TabIndex = 1;
            this.ReplaceButton.Text = "Replace";
            this.ReplaceButton.UseVisualStyleBackColor = true;
            this.ReplaceButton.Click += new System.EventHandler(this.ReplaceButton_Click);
            // 
            // findTextBox
            // 
            this.findTextBox.Location = new System.Drawing.Point(26, 11);
            this.findTextBox.Name = "findTextBox";
            this.findTextBox.Size = new System.Drawing.Size(275, 20);
            this.findTextBox.TabIndex = 2;
            // 
            // FindButton
            // 
            this.FindButton.Location = new System.Drawing.Point(315, 14);
            this.FindButton.Name = "FindButton";
            this.FindButton.Size = new System.Drawing.Size(73, 19);
            this.FindButton.TabIndex = 3;
            this.FindButton.Text = "Find";
            this.FindButton.UseVisualStyleBackColor = true;
            this.FindButton.Click += new System.EventHandler(this.FindButton_Click);
            // 
            // replaceTextBox
            // 
            this.replaceTextBox.Location = new System.Drawing.Point(26, 42);
            this.replaceTextBox.Name = "replaceTextBox";
            this.replaceTextBox.Size = new System.Drawing.Size(275, 20);
            this.replaceTextBox.TabIndex = 2;
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(594, 39);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(75, 23);
            this.SaveButton.TabIndex = 4;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.Save_Click);
            // 
            // WholeWordsOnly
            // 
            this.WholeWordsOnly.AutoSize = true;
            this.WholeWordsOnly.Location = new System.Drawing.Point(125, 68);
            this.WholeWordsOnly.Name = "WholeWordsOnly";
            this.WholeWordsOnly.Size = new System.Drawing.Size(109, 17);
            this.WholeWordsOnly.TabIndex = 5;
            this.WholeWordsOnly.Text = "WholeWordsOnly";
            this.WholeWordsOnly.UseVisualStyleBackColor = true;
            this.WholeWordsOnly.CheckedChanged += new System.EventHandler(this.WholeWordsOnly_CheckedChanged);
            // 
            // CaseSensitive
            // 
            this.CaseSensitive.AutoSize = true;
            this.CaseSensitive.Location = new System.Drawing.Point(26, 68);
            this.CaseSensitive.Name = "CaseSensitive";
            this.CaseSensitive.Size = new System.Drawing.Size(93, 17);
            this.CaseSensitive.TabIndex = 5;
            this.CaseSensitive.Text = "CaseSensitive";
            this.CaseSensitive.UseVisualStyleBackColor = true;
            this.CaseSensitive.CheckedChanged += new System.EventHandler(this.CaseSensitive_CheckedChanged);
            // 
            // ReplaceAll
            // 
            this.ReplaceAll.Location = new System.Drawing.Point(404, 39);
            this.ReplaceAll.Name = "ReplaceAll";
            this.ReplaceAll.Size = new System.Drawing.Size(75, 23);
            this.ReplaceAll.TabIndex = 1;
            this.ReplaceAll.Text = "ReplaceAll";
            this.ReplaceAll.UseVisualStyleBackColor = true;
            this.ReplaceAll.Click += new System.EventHandler(this.ReplaceAllButton_Click);
            // 
            // RunScriptButton
            // 
            this.RunScriptButton.Location = new System.Drawing.Point(12, 99);
            this.RunScriptButton.Name = "RunScriptButton";
            this.RunScriptButton.Size = new System.Drawing.Size(75, 23);
            this.RunScriptButton.TabIndex = 4;
            this.RunScriptButton.Text = "RunScript";
            this.RunScriptButton.UseVisualStyleBackColor = true;
            this.RunScriptButton.Click += new System.EventHandler(this.RunScriptButton_Click);
            // 
            // scriptResultTextBox
            // 
            this.scriptResultTextBox.Location = new System.Drawing.Point(102, 101);
            this.scriptResultTextBox.Name = "scriptResultTextBox";
            this.scriptResultTextBox.Size = new System.Drawing.Size(593, 20);
            this.scriptResultTextBox.TabIndex = 2;
            // 
            // javaScriptParser1
            // 
            this.javaScriptParser1.CodeCompletionChars = new char[] {
        '.',
        '(',
        ',',
        '/'};
            this.javaScriptParser1.DefaultState = 0;
            this.javaScriptParser1.Options = ((QWhale.Syntax.SyntaxOptions)(3535));
            this.javaScriptParser1.ParseInterval = 1000;
            this.javaScriptParser1.XmlScheme = resources.GetString("javaScriptParser1.XmlScheme");
            // 
            // qWhaleSyntaxEditor
            // 
            this.qWhaleSyntaxEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.qWhaleSyntaxEditor.BackColor = System.Drawing.SystemColors.Window;
            this.qWhaleSyntaxEditor.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.qWhaleSyntaxEditor.Font = new System.Drawing.Font("Courier New", 10F);
            this.qWhaleSyntaxEditor.Lexer = this.javaScriptParser1;
            this.qWhaleSyntaxEditor.Location = new System.Drawing.Point(12, 138);
            this.qWhaleSyntaxEditor.Name = "qWhaleSyntaxEditor";
            this.qWhaleSyntaxEditor.Outlining.ImageSize = 8;
            this.qWhaleSyntaxEditor.SearchGlobal = false;
            this.qWhaleSyntaxEditor.Size = new System.Drawing.Size(683, 418);
            this.qWhaleSyntaxEditor.TabIndex = 7;
            // 
            // BlockScriptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 568);
            this.Controls.Add(this.qWhaleSyntaxEditor);
            this.Controls.Add(this.CaseSensitive);
            this.Controls.Add(this.WholeWordsOnly);
            this.Controls.Add(this.RunScriptButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.FindButton);
            this.Controls.Add(this.replaceTextBox);
            this.Controls.Add(this.scriptResultTextBox);
            this.Controls.Add(this.findTextBox);
            this.Controls.Add(this.ReplaceAll);
            this.Controls.Add(this.ReplaceButton);
            this.Name = "BlockScriptForm";
            this.Text = "BlockScript";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BlockScriptForm_FormClosing);
            this.Load += new System.EventHandler(this.BlockScriptForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private QWhale.Editor.SyntaxEdit qWhaleSyntaxEditor;
        private System.Windows.Forms.Button RunScriptButton;
        private System.Windows.Forms.TextBox scriptResultTextBox;
        private QWhale.Syntax.Parsers.JavaScriptParser javaScriptParser1;
    }
}

namespace ALVIMEX.Plugin.DeveloperTools.Properties {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder.
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ALVIMEX.Plugin.DeveloperTools.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressource à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}
