/*
 * Shared lifecycle for plugins, in which host callbacks for start, load, contextual menu, unload
 * and quit all act on one AppliComponent. A plugin is either started with the application
 * (OnAppStartAfter calls Start) or loaded from the catalog (OnPluginLoad calls Load). Both paths
 * reach Init, which starts the component only if it is not yet valid. Derived classes set
 * MenuItem, ContextualMenuItem and Form so these callbacks insert, remove and close them.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Reflection;
using ALVIMEX.SDKComponent;
using System.Windows;
using System.Windows.Forms;
using System.IO;
#endregion

namespace ALVIMEX.Plugin {
    /// <summary>
    /// This class provides all the common functionality across all plugins
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class PluginBase {
        protected MainAppMenuItem MenuItem;
        protected MainAppContextualMenuItem ContextualMenuItem;

        /// <summary>
        /// Logs the exception and whether the runtime is terminating; it cannot prevent the
        /// termination.
        /// </summary>
        private static void MyHandler(object sender, UnhandledExceptionEventArgs args)
        {
         Exception e = (Exception) args.ExceptionObject;
         Console.WriteLine("MyHandler caught : " + e.Message);
         Console.WriteLine("Runtime terminating: {0}", args.IsTerminating);
        }

        #region public methods
        private Stopwatch DiagnosticWatch = null;
        public AppliComponent CurrentAppli = null;
        private bool IsInCatalog = false;
        protected Form Form = null;

         public PluginBase(bool bIsInCatalog = false)
        {
            IsInCatalog = bIsInCatalog;
            MenuItem = null;
            ContextualMenuItem = null;
            // The field initializer has already set CurrentAppli to null when this runs, so each
            // instance creates its own component and sets its view mode.
            if (CurrentAppli == null || CurrentAppli.IsUnknown())
            {
                CurrentAppli = new AppliComponent();
                CurrentAppli.Scene.ViewSetMode(ALVIMEX.SDK.SceneEnum.ViewMode.VECTWIRE);
            }

            AppDomain currentDomain = AppDomain.CurrentDomain;
            // MyHandler is static, so removing it before adding keeps a single subscription
            // however many plugins are constructed.
            currentDomain.UnhandledException -= new UnhandledExceptionEventHandler(MyHandler);
            currentDomain.UnhandledException += new UnhandledExceptionEventHandler(MyHandler);
        }

        ~PluginBase() {
            if (DiagnosticWatch != null) {
                DiagnosticWatch = null;
            }
        }

        void foo()
        { 
            IEnumerable<System.Type> list =new List<Type>() ;
            list = Assembly.GetExecutingAssembly().GetLoadableTypes();
            string[] methods = Assembly.GetExecutingAssembly().GetLoadableMethods();
        }

        public string AssemblyFilePath
        {
            get
            {
                string location = System.Reflection.Assembly.GetExecutingAssembly().Location;
                // Uses the assembly of the runtime type, so a derived plugin gets its own DLL path
                // rather than the path of the assembly that holds this base class.
                string actual = this.GetType().Assembly.Location;
                return this.GetType().Assembly.Location;
            }
        }

        public string AssemblyFileName
        {
            get
            {
                return Path.GetFileName(AssemblyFilePath);
            }
        }

        public string AssemblyCodeBase
        {
            get
            {
                // Unlike AssemblyFilePath, this reads the assembly that contains PluginBase,
                // whatever the derived type is.
                string location = System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase;
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase;
            }
        }

        public bool OnAppStartAfter(int iCallParamsBlock) {
            // In catalog mode, startup is skipped and success is reported; initialisation happens
            // in OnPluginLoad instead.
            if (!IsInCatalog)
                return Start(iCallParamsBlock);
            return true;
        }

        public bool OnAppQuitBefore(int iCallParamsBlock) {
            return End(iCallParamsBlock);
        }

        public bool OnObjectContextualMenuBefore(int iCallParamsBlock) {
            // Runs each time the contextual menu is about to show, inserting the item again and
            // overwriting its stored id; the method always returns true.
            if (CurrentAppli.IsValid() && ContextualMenuItem!=null) { 
                ContextualMenuItem.Insert(CurrentAppli);
            }
            return true;
        }

        public virtual bool OnPluginLoad(int iCallParamsBlock) {
            bool bResult;
            if (IsInCatalog)
                bResult = Load(iCallParamsBlock);
            else 
                bResult = true;
            // The menu item is inserted even when Load failed; bResult is only passed back to the
            // host.
            if (MenuItem != null) {
                MenuItem.Insert(CurrentAppli);
            }
            return bResult;
        }

        public virtual bool OnPluginUnload(int iCallParamsBlock) {
            // A -1 id means the item was never inserted, so there is nothing to remove.
            if (MenuItem != null && MenuItem.MenuItemId!=-1) {
                MenuItem.Remove(CurrentAppli);
            }
            if (ContextualMenuItem != null && ContextualMenuItem.MenuItemId!=-1) {
                ContextualMenuItem.Remove(CurrentAppli);
            }
            if (Form != null)
            {
                Form.Close();
            }
            return End(iCallParamsBlock);
        }

        #endregion

        #region private methods

        // Derived classes can override these methods as necessary.
        protected virtual bool Start(int iCallParamsBlock) {
            return Init(iCallParamsBlock);
        }

        protected virtual bool Load(int iCallParamsBlock) {
            return Init(iCallParamsBlock);
        }

        protected bool Init(int iCallParamsBlock) {
            // A component that is already valid is kept, so a second call through Start or Load
            // does not start it again.
            if (CurrentAppli.IsValid())
                return true;
            if (!CurrentAppli.Start(iCallParamsBlock))
                return false;
            // Success requires the component to be valid after Start, not only that Start returned
            // true.
            return CurrentAppli.IsValid();
        }

        protected bool End(int iCallParamsBlock) {
            // Ends only a valid component and always reports success.
            if (CurrentAppli.IsValid()) {
                CurrentAppli.End();
            }
            return true;
        }

        public bool SetArticleAsOrigin(int iCallParamsBlock)
        {
            // Returns false without touching the scene when the component is unknown.
            if (CurrentAppli.IsUnknown()) return false;

            // Reset scene
            CurrentAppli.SceneComponent.ResetSceneReference();

            // Set current article as origin
            ALVIMEX.Model.Article article = CurrentAppli.ActiveArticle;
            CurrentAppli.SceneComponent.SetReferenceFromObject(article, false);
            return true;
        }

        public void CreateForm(Type formType, out Form form)
        {
            // The form type needs a constructor that takes this plugin as its only argument, or
            // CreateInstance throws; a type that is not a Form fails the cast.
            form = (System.Windows.Forms.Form )Activator.CreateInstance(formType, this);

            // use form.show if not SAS plugin
            if (CurrentAppli == null)
            {
                form.Show();
            }
            else
            {
                // best way to create a non modal form
                IWin32Window window = CurrentAppli.GetNativeIWin32Window();
                // With a native window the modeless form is owned by the host window; without one
                // it is shown unowned.
                if (window != null)
                {
                    form.Show(window);
                }
                else
                {
                    form.Show();
                }
            }
        }

        public bool ShowForm(Form form)
        {
            // Returns false for null; otherwise it makes a hidden form visible and returns true,
            // never creating a new form.
            if (form==null)
            {
                return false;
            }

            if (!form.Visible)
            {
                form.Visible = true;
            }

            return true;
        }

        public string GetTranslatedTextCleaned(string text)
        {
            text = CurrentAppli.GetTranslatedText(text);
            // Removes ampersands and colons, then passes any text that still has a tab to
            // SubStringBefore with the tab as the delimiter; for example, "&Save:\tCtrl+S" becomes
            // "Save\tCtrl+S" before that call.
            text = text.Replace("&", string.Empty);
            text = text.Replace(":", string.Empty);
            if (text.Contains("\t"))
            {
                return StringTools.Helper.SubStringBefore(text, "\t", false);
            }
            return text;
        }
        #endregion
    }
}
