/*
 * A COM-visible plugin that adds up to four entries to the host's object contextual menu and opens
 * the matching windows. OnObjectContextualMenuBefore adds each entry whose display flag is set;
 * every entry carries the assembly file name, PLUGIN_CLASS_NAME and a method name from Const. The
 * forms are created on first use and kept in fields. OnSelectionChangeAfter pushes the new active
 * article to the explorer and properties windows whenever they are valid. All four flags start
 * true in the constructor.
 */
#region

using System;
using System.Runtime.InteropServices;

using ALVIMEX.Model;
using ALVIMEX.SDK;

#endregion

namespace ALVIMEX.Plugin.Properties
{
    /// <summary>
    /// Fixed COM class identity; changing it gives the class a different identity.
    /// </summary>
    [Guid("2E779362-6631-473C-ACF9-4C249E40E434")]
    [ComVisible(true)]
    public class Plugin : PluginBase
    {
        private bool _displaySetArticleAsReference = false;
        public  bool DisplaySetArticleAsReference
        {
            get { return _displaySetArticleAsReference; }
            set { _displaySetArticleAsReference = value; }
        }
        private bool _displayArticleProperties = false;
        public  bool DisplayArticleProperties
        {
            get { return _displayArticleProperties; }
            set { _displayArticleProperties = value; }
        }
        private bool _displayArticleTree = false;
        public  bool  DisplayArticleTree
        {
            get { return _displayArticleTree; }
            set { _displayArticleTree = value; }
        }
        private bool _displaySessionProperties = false;
        public  bool DisplaySessionProperties
        {
            get { return _displaySessionProperties; }
            set { _displaySessionProperties = value; }
        }
        private ArticleProperties ArticlePropertiesForm = null;
        private ArticleExplorerForm ArticleTreeForm = null;
        private SessionProperties SessionPropertiesForm = null;

        public Plugin()
            : base(false)
        {
            DisplayArticleProperties = true;
            DisplayArticleTree = true;
            DisplaySessionProperties = true;
            DisplaySetArticleAsReference = true;
        }

        /// <summary>
        /// Adds nothing and returns false when the active article is unknown; otherwise returns
        /// whether Insert succeeded. The other three Add methods follow the same pattern with their
        /// own caption and method name.
        /// </summary>
        public bool AddArticlePropertiesMenu()
        {
            var article = CurrentAppli.ActiveArticle;
            if (article.IsUnknown()) return false;

            var mi = new MainAppContextualMenuItem((int)AppliEnum.ObjectMenuItemsId.INFOS,
                Const.ARTICLE_PROPERTIES_MENU_NAME, AssemblyFileName, Const.PLUGIN_CLASS_NAME, Const.ARTICLE_PROPERTIES_METHOD_NAME);
            return mi.Insert(CurrentAppli);
        }

        public bool AddArticleTreeMenu()
        {
            var article = CurrentAppli.ActiveArticle;
            if (article.IsUnknown()) return false;

            var mi = new MainAppContextualMenuItem((int)AppliEnum.ObjectMenuItemsId.INFOS,
                Const.ARTICLE_EXPLORER_MENU_NAME, AssemblyFileName, Const.PLUGIN_CLASS_NAME, Const.ARTICLE_EXPLORER_METHOD_NAME);
            return mi.Insert(CurrentAppli);
        }

        public bool AddSessionPropertiesMenu()
        {
            var article = CurrentAppli.ActiveArticle;
            if (article.IsUnknown()) return false;

            var mi = new MainAppContextualMenuItem((int)AppliEnum.ObjectMenuItemsId.INFOS,
                Const.SESSION_PROPERTIES_MENU_NAME, AssemblyFileName, Const.PLUGIN_CLASS_NAME, Const.SESSION_PROPERTIES_METHOD_NAME);
            return mi.Insert(CurrentAppli);
        }

        /// <summary>
        /// The parameter is not read. Both windows are refreshed from the active article, and the
        /// method always returns true.
        /// </summary>
        public bool OnSelectionChangeAfter(int iCallParamsBlock)
        {
            UpdateUIFromArticle(CurrentAppli.ActiveArticle);
            return true;
        }

        private void UpdateUIFromArticle(Article article)
        {
            UpdateArticleTree(article);
            UpdateArticleProperties(article);
        }

        public bool AddSetArticleAsOriginMenu()
        {
            var article = CurrentAppli.ActiveArticle;
            if (article.IsUnknown()) return false;

            var mi = new MainAppContextualMenuItem((int)AppliEnum.ObjectMenuItemsId.INFOS,
                Const.ARTICLE_AS_ORIGIN_MENU_NAME, AssemblyFileName, Const.PLUGIN_CLASS_NAME, Const.ARTICLE_AS_ORIGIN_METHOD_NAME);
            return mi.Insert(CurrentAppli);
        }

        /// <summary>
        /// Returns false only when the application is unknown. The results of the Add calls are
        /// ignored, so a refused entry still gives true.
        /// </summary>
        public  bool OnObjectContextualMenuBefore(int iCallParamsBlock)
        {
            if (CurrentAppli.IsUnknown()) return false;

            //depends on configuration
            if (DisplaySetArticleAsReference)
            {
                AddSetArticleAsOriginMenu();
            }
            if (DisplayArticleProperties)
            {
                AddArticlePropertiesMenu();
            }
            if (DisplayArticleTree)
            {
                AddArticleTreeMenu();
            }
            if (DisplaySessionProperties)
            {
                AddSessionPropertiesMenu();
            }
            return true;
        }

        // This one is weird as it has a parameter but doesn't use it
        //  
        public bool ShowArticleProperties(int iCallParamsBlock)
        {
            if (CurrentAppli.IsUnknown()) return false;

            //get active article
            var article = CurrentAppli.ActiveArticle;
            // A null article leaves an open window in place but empties its grid, and returns
            // false.
            if (article == null)
            {
                //maybe erase panel if we were already opened
                if (ArticlePropertiesForm != null)
                {
                    ArticlePropertiesForm.ArticlePropertyGrid.SelectedObject = null;
                }
                return false;
            }

            // Created once and reused on later calls.
            if (ArticlePropertiesForm == null)
            {
                ArticlePropertiesForm = new ArticleProperties(CurrentAppli);
            }

            if (ArticlePropertiesForm != null)
            {
                ArticlePropertiesForm.ShowModeless();
                UpdateArticleProperties(article);
            }
            return true;
        }

        public bool ShowArticleExplorer(int iCallParamsBlock)
        {
            if (CurrentAppli.IsUnknown()) return false;

            //get active article
            var article = CurrentAppli.ActiveArticle;
            if (article == null)
            {
                // Empties the tree of an existing explorer without hiding it.
                if (ArticleTreeForm != null)
                {
                    ArticleTreeForm.FillFrom(null, null);
                }
                return false;
            }

            if (ArticleTreeForm == null)
            {
                // Created once; a user close only hides it, so later calls reuse this instance.
                ArticleTreeForm = new ArticleExplorerForm(CurrentAppli);
            }

            if (ArticleTreeForm != null)
            {
                // Must be shown first: UpdateArticleTree only updates a form whose IsValid is
                // true, which requires it to be visible, so the reverse order would leave the tree
                // empty.
                ArticleTreeForm.ShowModeless();
                UpdateArticleTree(article);
            }
            return true;
        }

        /// <summary>
        /// Skips the update when no window exists or it is not valid; always returns true.
        /// </summary>
        public bool UpdateArticleProperties(Article article)
        {
            if (ArticlePropertiesForm != null && ArticlePropertiesForm.IsValid())
            {
                ArticlePropertiesForm.UpdateUI(article);
            }
            return true;
        }

        public bool UpdateArticleTree(Article article)
        {
            if (ArticleTreeForm != null && ArticleTreeForm.IsValid())
            {
                ArticleTreeForm.UpdateUI(article);
            }
            return true;
        }

        public bool SessionProperties(int iCallParamsBlock)
        {
            if (CurrentAppli.IsUnknown()) return false;

            //get active article
            var article = CurrentAppli.ActiveArticle;
            if (article == null)
            {
                return false;
            }

            // This form does not cancel its closing, so a closed one is disposed and is replaced
            // here.
            if (SessionPropertiesForm == null || SessionPropertiesForm.IsDisposed)
            {
                SessionPropertiesForm = new SessionProperties();
            }

            // An unknown article shows the plugin's own CurrentAppli; otherwise the article's
            // CurrentAppli is shown.
            if (article.IsUnknown())
                SessionPropertiesForm.SessionPropertyGrid.SelectedObject = CurrentAppli;
            else
                SessionPropertiesForm.SessionPropertyGrid.SelectedObject = article.CurrentAppli;
            SessionPropertiesForm.Show();
            return true;
        }
    }
}
