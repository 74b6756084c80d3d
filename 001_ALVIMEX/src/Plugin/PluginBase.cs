/*
 * Base class for plugins the host loads: its public On… methods are the entry points the host
 * calls at application start and quit, plugin load and unload, and before a contextual menu is
 * shown. IsInCatalog decides when the host connection (CurrentAppli) is started. Catalog plugins
 * start it on load; others start it at application start. Subclasses assign MenuItem,
 * ContextualMenuItem and Form, which this class then inserts, removes and closes at the matching
 * events. Forms are created by reflection and shown owned by the host window when the host exposes
 * one.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;

using ALVIMEX.StringTools;
using ALVIMEX.Model;
using ALVIMEX.SDK;
using ALVIMEX.SDK.Cell;
using ALVIMEX.Catalog;

namespace ALVIMEX.Plugin
{
    /// <summary>
    /// ComVisible exposes the public members to COM clients, which lets a native host call these
    /// methods.
    /// </summary>
    [ComVisible(true)]
    public class PluginBase
    {
        private Stopwatch DiagnosticWatch;
        public SDKComponent.AppliComponent CurrentAppli;

        /// <summary>
        /// Chooses the startup path: true means Init runs from OnPluginLoad, false means it runs
        /// from OnAppStartAfter.
        /// </summary>
        private bool IsInCatalog;

        protected MainAppMenuItem MenuItem;
        protected MainAppContextualMenuItem ContextualMenuItem;

        protected System.Windows.Forms.Form Form;

        /// <summary>
        /// Only writes the exception message and the termination flag to the console. Registering
        /// it does not stop the runtime from terminating.
        /// </summary>
        static void MyHandler(object sender, UnhandledExceptionEventArgs args)
        {
            Exception e = (Exception)args.ExceptionObject;
            System.Console.WriteLine("MyHandler caught : " + e.Message);
            System.Console.WriteLine("Runtime terminating: {0}", args.IsTerminating);
        }

        /// <summary>
        /// A fresh instance has no host component yet, so one is created here and its scene is
        /// switched to 3D view. Each construction adds another handler for unhandled exceptions in
        /// the app domain.
        /// </summary>
        public PluginBase(bool bIsInCatalog = false)
        {
            IsInCatalog = bIsInCatalog;

            MenuItem = null;
            ContextualMenuItem = null;

            if (CurrentAppli == null || CurrentAppli.IsUnknown())
            {
                CurrentAppli = new SDKComponent.AppliComponent();

                CurrentAppli.Scene.ViewSetMode(SceneEnum.ViewMode.vm3d);
            }

            AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(MyHandler);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(MyHandler);
        }

        ~PluginBase()
        {
            if (DiagnosticWatch != null) { DiagnosticWatch = null; }
        }

        void foo()
        {
            List<Type> s = new List<Type>();

            var it1 = AssemblyHelper.GetLoadableTypes(Assembly.GetExecutingAssembly());
            var it2 = AssemblyHelper.GetLoadableMethods(Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// GetType() resolves to the derived plugin class, so this gives the subclass's assembly.
        /// AssemblyCodeBase below uses the assembly that contains PluginBase itself.
        /// </summary>
        public string AssemblyFilePath
        {
            get
            {
                return GetType().Assembly.Location;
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
                return Assembly.GetExecutingAssembly().GetName().CodeBase;
            }
        }

        /// <summary>
        /// Catalog plugins were already initialised in OnPluginLoad, so they report success without
        /// starting again.
        /// </summary>
        public bool OnAppStartAfter(int iCallParamsBlock)
        {
            if (IsInCatalog)
            {
                return true;
            }

            return Start(iCallParamsBlock);
        }

        public bool OnAppQuitBefore(int iCallParamsBlock)
        {
            return End(iCallParamsBlock);
        }

        /// <summary>
        /// Runs each time the host is about to show the contextual menu, so the item is inserted
        /// again for every showing. The host's event is always allowed to continue.
        /// </summary>
        public bool OnObjectContextualMenuBefore(int iCallParamsBlock)
        {
            if (CurrentAppli.IsValid() && ContextualMenuItem != null)
            {
                ContextualMenuItem.Insert(CurrentAppli);
            }

            return true;
        }

        /// <summary>
        /// Only catalog plugins initialise here. The main menu item is inserted for both kinds, and
        /// its insert result does not affect the returned value.
        /// </summary>
        public virtual bool OnPluginLoad(int iCallParamsBlock)
        {
            bool Ret;

            if (IsInCatalog)
            {
                Ret = Load(iCallParamsBlock);
            }
            else
            {
                Ret = true;
            }

            if (MenuItem != null)
            {
                MenuItem.Insert(CurrentAppli);
            }
            
            return Ret;
        }

        /// <summary>
        /// Host entries are deleted only when an insert had succeeded (id not -1). Any form is
        /// closed before the host connection is ended.
        /// </summary>
        public virtual bool OnPluginUnload(int iCallParamsBlock)
        {
            if (MenuItem != null && MenuItem.MenuItemId != -1)
            {
                MenuItem.Remove(CurrentAppli);
            }

            if (ContextualMenuItem != null && ContextualMenuItem.MenuItemId != -1)
            {
                ContextualMenuItem.Remove(CurrentAppli);
            }

            if (Form != null)
            {
                Form.Close();
            }

            return End(iCallParamsBlock);
        }

        protected virtual bool Start(int iCallParamsBlock)
        {
            return Init(iCallParamsBlock);
        }

        protected virtual bool Load(int iCallParamsBlock)
        {
            return Init(iCallParamsBlock);
        }

        /// <summary>
        /// Returns at once when the component is already valid, so a second Start or Load call does
        /// not restart it. Otherwise it starts the component and reports whether it became valid.
        /// </summary>
        protected bool Init(int iCallParamsBlock)
        {
            if (CurrentAppli.IsValid() == true)
            {
                return true;
            }

            if (CurrentAppli.Start(iCallParamsBlock) == false)
            {
                return false;
            }

            return CurrentAppli.IsValid();
        }

        /// <summary>
        /// Always reports success, even when there was nothing to end.
        /// </summary>
        protected bool End(int iCallParamsBlock)
        {
            if (CurrentAppli.IsValid() == true)
            {
                CurrentAppli.End();
            }

            return true;
        }

        /// <summary>
        /// Clears the scene's current reference, then makes the active article the new reference.
        /// </summary>
        public bool SetArticleAsOrigin(int iCallParamsBlock)
        {
            if (CurrentAppli.IsUnknown() == true)
            {
                return false;
            }

            CurrentAppli.SceneComponent.ResetSceneReference();

            Article activeArticle = CurrentAppli.ActiveArticle;
            CurrentAppli.SceneComponent.SetReferenceFromObject(activeArticle, false);

            return true;
        }

        /// <summary>
        /// formType needs a public constructor that takes this plugin as its only argument, or
        /// Activator throws. When the host's window is available, showing the form with it as owner
        /// keeps the form above the host.
        /// </summary>
        public void CreateForm(Type formType, out Form form)
        {
            form = (Form)Activator.CreateInstance(formType, this);

            if (this.CurrentAppli == null)
            {
                form.Show();
            }
            else
            {
                IWin32Window wnd = this.CurrentAppli.GetNativeIWin32Window();
                if (wnd != null)
                {
                    form.Show(wnd);
                }
                else
                {
                    form.Show();
                }
            }
        }

        public bool ShowForm(Form form)
        {
            if (form == null)
            {
                return false;
            }

            if (form.Visible == false)
            {
                form.Visible = true;
            }
            
            return true;
        }

        /// <summary>
        /// Removes mnemonic ampersands and colons and keeps only the text before a tab. If the host
        /// returned "&amp;Save:\tCtrl+S", the result is "Save".
        /// </summary>
        public string GetTranslatedTextCleaned(string text)
        {
            text = CurrentAppli.GetTranslatedText(text);
            text = text.Replace("&", string.Empty);
            text = text.Replace(":", string.Empty);

            if (text.Contains("\t"))
            {
                return StringTools.Helper.SubStringBefore(text, "\t", false);
            }

            return text;
        }
    }
}
