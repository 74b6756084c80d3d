/*
 * Builds a small fixed-size notice window and fills it in when it loads. InitializeComponent lays
 * out a grey frame with a centred message label, and places a version label below it. The
 * constructor hooks the Load handler before building the controls, so the handler can rely on
 * those labels existing. On load, the handler hides the form held in TTvigdev_Module1.fInformationForm,
 * picks the message text from TTvigdev_Module1.GsLanguage, and writes the application version into
 * the corner label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace zenrevex
{
    [DesignerGenerated]
    public class InformationForm : Form
    {
        private System.ComponentModel.IContainer components;
        [AccessedThroughProperty("Information_Lab")]
        private Label _Information_Lab;
        [AccessedThroughProperty("Frame_Informations")]
        private GroupBox _Frame_Informations;
        [AccessedThroughProperty("Version_LAB")]
        private Label _Version_LAB;
        /// <summary>
        /// Shared by every InformationForm instance and guarded by a lock on itself; it holds weak
        /// references, so listed forms can still be collected.
        /// </summary>
        private static List<System.WeakReference> __ENCList = new List<System.WeakReference>();

        public InformationForm()
        {
            Load += new EventHandler(TTvigdev_InformationForm_Load);
            __ENCAddToList(this);
            InitializeComponent();
        }

        private static void __ENCAddToList(object value)
        {
            lock (__ENCList)
            {
                // Compaction runs only when the list is full: live entries slide to the front and
                // the dead tail is cut off. Example: with capacity 4 and two dead entries,
                // newIndex ends at 2, RemoveRange(2, 2) runs, capacity drops to 2, and Add then
                // grows it again.
                if (__ENCList.Count == __ENCList.Capacity)
                {
                    int newIndex = 0;
                    int i = 0;
                    int count = __ENCList.Count - 1;
                    while (i <= count)
                    {
                        var weakReference = __ENCList[i];
                        if (weakReference.IsAlive)
                        {
                            if (i != newIndex)
                                __ENCList[newIndex] = __ENCList[i];
                            newIndex++;
                        }
                        i++;
                    }
                    __ENCList.RemoveRange(newIndex, __ENCList.Count - newIndex);
                    __ENCList.Capacity = __ENCList.Count;
                }
                __ENCList.Add(new System.WeakReference(RuntimeHelpers.GetObjectValue(value)));
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // The finally block ensures base.Dispose still runs even if disposing the
                // components throws.
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            Information_Lab = new Label();
            Frame_Informations = new GroupBox();
            Version_LAB = new Label();
            Frame_Informations.SuspendLayout();
            SuspendLayout();
            // 
            // Information_Lab
            // 
            Information_Lab.BackColor = Color.FromArgb(181, 183, 184);
            Information_Lab.CausesValidation = false;
            Information_Lab.Location = new Point(6, 18);
            Information_Lab.Name = "Information_Lab";
            Information_Lab.Size = new Size(319, 113);
            Information_Lab.TabIndex = 0;
            Information_Lab.Text = "INFORMATIONS";
            Information_Lab.TextAlign = ContentAlignment.MiddleCenter;
            Information_Lab.UseCompatibleTextRendering = true;
            // 
            // Frame_Informations
            // 
            Frame_Informations.BackColor = Color.FromArgb(91, 91, 93);
            Frame_Informations.Controls.Add(Information_Lab);
            Frame_Informations.ForeColor = SystemColors.ControlText;
            Frame_Informations.Location = new Point(12, 6);
            Frame_Informations.Name = "Frame_Informations";
            Frame_Informations.Size = new Size(331, 138);
            Frame_Informations.TabIndex = 1;
            Frame_Informations.TabStop = false;
            // 
            // Version_LAB
            // 
            Version_LAB.AutoSize = true;
            Version_LAB.ForeColor = Color.FromArgb(232, 89, 15);
            Version_LAB.Location = new Point(275, 147);
            Version_LAB.Name = "Version_LAB";
            Version_LAB.Size = new Size(51, 16);
            Version_LAB.TabIndex = 2;
            Version_LAB.Text = "Version";
            // 
            // InformationForm
            // 
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoValidate = AutoValidate.Disable;
            BackColor = Color.FromArgb(91, 91, 93);
            CausesValidation = false;
            ClientSize = new Size(355, 167);
            ControlBox = false;
            Controls.Add(Version_LAB);
            Controls.Add(Frame_Informations);
            Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ForeColor = SystemColors.ControlText;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Margin = new Padding(3, 4, 3, 4);
            Name = "InformationForm";
            StartPosition = FormStartPosition.CenterScreen;
            Frame_Informations.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        public virtual Label Information_Lab
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            { return _Information_Lab; }
            // Synchronized locks on this instance for the duration of the set.
            [MethodImpl(MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode]
            set
            { _Information_Lab = value; }
        }

        internal virtual GroupBox Frame_Informations
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            { return _Frame_Informations; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode]
            set
            { _Frame_Informations = value; }
        }

        internal virtual Label Version_LAB
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            { return _Version_LAB; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode]
            set
            { _Version_LAB = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void TTvigdev_InformationForm_Load(object sender, EventArgs e)
        {
            TTvigdev_Module1.fInformationForm.Hide();
            // The comparison is case-sensitive, so only exactly "FRA" selects French; any other
            // value falls back to English.
            if (Operators.CompareString(TTvigdev_Module1.GsLanguage, "FRA", false) == 0)
                Information_Lab.Text = "Veuillez patienter...";
            else
                Information_Lab.Text = "Please wait...";
            // This replaces the "Version" placeholder; AutoSize lets the label widen to fit the
            // longer text.
            Version_LAB.Text = My.MyProject.Application.Info.Version.ToString();
        }
    }
}
