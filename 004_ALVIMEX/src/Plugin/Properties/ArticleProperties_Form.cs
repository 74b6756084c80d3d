using System;
using System.Windows.Forms;
using ALVIMEX.SDKComponent;

namespace ALVIMEX.Plugin.Properties
{
    public partial class ArticleProperties : Form
    {
        public PropertyGrid ArticlePropertyGrid;
        private ALVIMEX.SDKComponent.AppliComponent CurrentAppli=null;

        public ArticleProperties(AppliComponent appli)
        {
            CurrentAppli = appli;
            InitializeComponent();
        }

        private void ArticleProperties_Load(object sender, EventArgs e)
        {
            this.Visible = false;
            
            WinformHelper.LoadWindowState(ALVIMEX.Plugin.Properties.Properties.Settings.Default, "ArticlePropertiesWindowLocation", "ArticlePropertiesWindowSize", this);
        }

        private void ArticleProperties_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            { 
                // this is vital to do prior to the hide/cancelation of the close operation
                WinformHelper.SaveWindowState(ALVIMEX.Plugin.Properties.Properties.Settings.Default, "ArticlePropertiesWindowLocation", "ArticlePropertiesWindowSize", this);
                e.Cancel = true;
                Hide();
            }
        }

        public void ShowModal()
        {
            ShowDialog();
        }

        /// <summary>
        /// Shows the form modeless, owned by the application's native window when available.
        /// </summary>
        public void ShowModeless()
        {
            // window already created
            if (Visible==true) return;

            // create the modeless form with a registered pointer
            IWin32Window window = CurrentAppli.GetNativeIWin32Window();
            if (window!=null)
                Show(window);
            else
                Show();
        }

        private void ArticleProperties_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }


        /// <summary>
        /// Check if the window is created
        /// </summary>
        /// <returns>false if the window don't exist or was closed by the user</returns>
        public bool IsValid()
        {
            return ArticlePropertyGrid != null && Visible;
        }


        public bool UpdateUI(ALVIMEX.Model.Article article)
        {
            // are we valid ?
            if (!IsValid()) return false;

            // not a valid article
            if (article == null || !article.IsObjectIdValid())
            {
              ArticlePropertyGrid.SelectedObject = null;    
              return false;
            }

            // show the article properties
            ArticlePropertyGrid.SelectedObject = article;    

            return true;
        }

        private void ApplyChange()
        {
            ALVIMEX.Model.Article article = (ALVIMEX.Model.Article) ArticlePropertyGrid.SelectedObject;
            if (article.IsObjectIdValid())
            {
                article.CurrentAppli.Scene.ViewRefresh();
            }
        }

        #region controls management
        
        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            ApplyChange();
        }

        private void ArticlePropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            ApplyChange();
        }

        #endregion



    }
}
