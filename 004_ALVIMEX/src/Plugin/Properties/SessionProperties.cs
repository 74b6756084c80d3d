/*
 * A plain form holding one public property grid anchored to fill the window.
 * Plugin.SessionProperties creates it, sets the grid's SelectedObject and shows it, and creates a
 * new one once it has been disposed.
 */
#region

using System.ComponentModel;
using System.Windows.Forms;
#endregion

namespace ALVIMEX.Plugin.Properties
{
    public class SessionProperties : Form
    {
        public PropertyGrid SessionPropertyGrid;
        private IContainer _components;

        public SessionProperties()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SessionPropertyGrid = new System.Windows.Forms.PropertyGrid();
            SuspendLayout();
            // 
            // SessionPropertyGrid
            // 
            SessionPropertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            SessionPropertyGrid.Location = new System.Drawing.Point(13, 13);
            SessionPropertyGrid.Name = "SessionPropertyGrid";
            SessionPropertyGrid.Size = new System.Drawing.Size(365, 424);
            SessionPropertyGrid.TabIndex = 0;
            // 
            // SessionProperties
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(390, 449);
            Controls.Add(SessionPropertyGrid);
            Name = "SessionProperties";
            Text = "SessionProperties";
            ResumeLayout(false);
        }
    }
}
