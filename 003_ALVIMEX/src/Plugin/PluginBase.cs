/*
 * Base class for a COM-visible plugin that the host drives through event methods, each taking a
 * call-parameter block. Construction creates a new application connection. OnAppStartAfter or
 * OnPluginLoad then connects it through Init, depending on whether the plugin comes from a
 * catalog, and OnAppQuitBefore or OnPluginUnload closes it through End. Subclasses set MenuItem,
 * ContextualMenuItem and Form, which the load, context-menu and unload handlers insert, remove and
 * close. Helpers create forms owned by the host window and clean up translated texts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ALVIMEX.SDK;
using ALVIMEX.StringTools;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using ALVIMEX.SDK.AppliEnum;
using ALVIMEX.SDKComponent;
using System.Diagnostics;

namespace ALVIMEX.Plugin
{
    [ComVisible(true)]
    public class PluginBase
    {
        private Stopwatch DiagnosticWatch;
        public AppliComponent CurrentAppli;
        /// <summary>
        /// True for plugins loaded from a catalog; these connect in OnPluginLoad instead of
        /// OnAppStartAfter.
        /// </summary>
        private bool IsInCatalog;
        protected MainAppMenuItem MenuItem;
        protected MainAppContextualMenuItem ContextualMenuItem;
        protected Form Form;

        static void MyHandler(object sender, UnhandledExceptionEventArgs args)
        {
            // Only writes to the console and does not stop the runtime from terminating when
            // IsTerminating is true.
            Exception e = (Exception)args.ExceptionObject;

            Console.WriteLine("MyHandler caught : " + e.Message);
            Console.WriteLine("Runtime terminating: {0}", args.IsTerminating);
        }

        public PluginBase(bool bIsInCatalog = false)
        {
            IsInCatalog = bIsInCatalog;
            MenuItem = null;
            ContextualMenuItem = null;
            // The field has no initializer, so it is null here and a new connection is created on
            // every construction.
            if ((CurrentAppli == null) || CurrentAppli.IsUnknown())
            {
                CurrentAppli = new AppliComponent();
                CurrentAppli.Scene.ViewSetMode(SceneEnum.ViewMode.VIEWMODE_NORMAL);
            }
            AppDomain currentDomain = AppDomain.CurrentDomain;
            // Every constructed instance adds its own subscription, so the message is printed once
            // per plugin instance.
            currentDomain.UnhandledException += new UnhandledExceptionEventHandler(MyHandler);
        }

        ~PluginBase()
        {
            if (DiagnosticWatch != null)
            {
                DiagnosticWatch = null;
            }
        }

        void foo()
        {
            var availableTypes = new List<Type>();
            var TYPES = AssemblyHelper.GetLoadableTypes(Assembly.GetExecutingAssembly());

            var meths = AssemblyHelper.GetLoadableMethods(Assembly.GetExecutingAssembly());
        }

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
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase;
            }
        }

        public bool OnAppStartAfter(int iCallParamsBlock)
        {
            // Catalog plugins connect later in OnPluginLoad, so the start event only reports
            // success.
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

        public bool OnObjectContextualMenuBefore(int iCallParamsBlock)
        {
            if (CurrentAppli.IsValid())
            {
                if (ContextualMenuItem != null)
                {
                    // The insert result is ignored, and the handler returns true in every case.
                    ContextualMenuItem.Insert(CurrentAppli);
                }
            }
            return true;
        }
        public virtual bool OnPluginLoad(int iCallParamsBlock)
        {
            bool bResult = false;
            if (IsInCatalog)
            {
                // Only catalog plugins connect here; the others connect through OnAppStartAfter.
                bResult = Load(iCallParamsBlock);
            }
            else
            {
                bResult = true;
            }
            // The menu item is inserted even when Load failed.
            if (MenuItem != null)
            {
                MenuItem.Insert(CurrentAppli);
            }
            return bResult;
        }
        public virtual bool OnPluginUnload(int iCallParamsBlock)
        {
            if (MenuItem != null)
            {
                // Only items whose insert succeeded hold an id other than -1, so only those are
                // removed.
                if (MenuItem.MenuItemId != -1)
                {
                    MenuItem.Remove(CurrentAppli);
                }
            }
            if (ContextualMenuItem != null)
            {
                if (ContextualMenuItem.MenuItemId != -1)
                {
                    ContextualMenuItem.Remove(CurrentAppli);
                }
            }
            if (Form != null)
            {
                Form.Close();
            }
            // The connection is ended after the menus and the form are gone.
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
        protected bool Init(int iCallParamsBlock)
        {
            // An already valid connection is reused, so repeated start or load events do not
            // reconnect.
            if (CurrentAppli.IsValid())
            {
                return true;
            }
            else
            {
                bool bStart = CurrentAppli.Start(iCallParamsBlock);
                if (!bStart)
                {
                    return false;
                }
                // Start can report success without leaving a valid connection, so validity is
                // checked again.
                if (CurrentAppli.IsValid())
                {
                    return true;
                }
                return false;
            }        }

        protected bool End(int iCallParamsBlock)
        {
            // End is skipped for an invalid connection, and true is returned either way.
            if (CurrentAppli.IsValid())
            {
                CurrentAppli.End();
            }
            return true;
        }

            public bool SetArticleAsOrigin(int iCallParamsBlock)
        {
            if (CurrentAppli.IsUnknown())
            {
                return false;
            }
            // The old scene reference is cleared before the active article becomes the new one.
            CurrentAppli.SceneComponent.ResetSceneReference();
            var articleref = CurrentAppli.ActiveArticle;
            CurrentAppli.SceneComponent.SetReferenceFromObject(articleref);
            return true;
        }

        public void CreateForm(Type formType, out Form form)
        {
            // formType needs a public constructor that accepts this plugin, otherwise
            // Activator.CreateInstance throws.
            var service = Activator.CreateInstance(formType, this);
            form = (Form)service;

            if (CurrentAppli == null)
            {
                form.Show();
                return;
            }
            // The form is owned by the host window when one is available, and otherwise shown as a
            // standalone window.
            var owner = CurrentAppli.GetNativeIWin32Window();
            if (owner != null)
            {
                form.Show(owner);
                return;
            }
            form.Show();
        }

        public bool ShowForm(Form form)
        {
            if (form == null)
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
            // Strips menu mnemonics and label colons, then keeps only the text before a tab, which
            // drops a shortcut suffix; for example, a translated "&Nom:" becomes "Nom".
            text = text.Replace("&", string.Empty);
            text = text.Replace(":", string.Empty);
            if (text.Contains("\t"))
            {
                text = Helper.SubStringBefore(text, "\t");
            }

            return text;
        }
    }
}
