/*
 * Holds a fixed list of host event names and a set of Assembly extension methods that list types,
 * public method names and loaded modules even when loading partly fails. When GetTypes throws
 * ReflectionTypeLoadException, the type and method helpers fall back on the types that did load,
 * so one broken dependency does not hide the rest of a plugin assembly. The module helper handles
 * failure differently: it shows the error in a message box and returns null. The helpers share no
 * state, and EventList.Data is a public static mutable list that any caller can read or change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
namespace ALVIMEX.Plugin
{
    /// <summary>
    /// Static catalogue of event names as plain strings, with no link to actual handler methods in
    /// the shown code.
    /// </summary>
    public static class EventList
    {
        /// <summary>
        /// Public, mutable and shared by every caller, so an Add or Remove anywhere changes what
        /// all readers see. Most names come in groups named by an area and an action, such as File,
        /// Scene, Object or Selection with Before and After, and some add DlgInit, DlgValidation or
        /// DlgOk steps. A few names stand alone, such as OnPluginLoad, OnObjectPreviewGetPrice and
        /// OnRightStatusBarUpdate.
        /// </summary>
        public static List<string> Data = new List<string> { "OnAppStartBefore",
            "OnAppStartAfter",
            "OnAppCommandBefore",
            "OnAppCommandAfter",
            "OnAppQuitBefore",
            "OnAppQuitAfter",
            "OnAppSelectedCatalogChangeBefore",
            "OnAppSelectedCatalogChangeAfter",
            "OnAppWebDocumentComplete",
            "OnPluginLoad" ,
            "OnPluginUnload" ,
            "OnFileNewBefore",
            "OnFileNew",
            "OnFileNewAfter",
            "OnFileNewDlgInit",
            "OnFileOpenBefore",
            "OnFileOpen",
            "OnFileOpenAfter",
            "OnFileSaveBefore",
            "OnFileSaveAfter",
            "OnFileSaveAsBefore",
            "OnFileSaveAsAfter",
            "OnFileSaveVersionBefore",
            "OnFileSaveVersionAfter",
            "OnFileCloseBefore",
            "OnFileCloseAfter",
            "OnFileImportSceneBefore",
            "OnFileImportSceneAfter",
            "OnFilePrintWordDocBefore",
            "OnFilePrintWordDoc",
            "OnFilePrintWordDocGenerated",
            "OnFilePrintWordDocAfter",
            "OnFilePrintWordDocDlgInit",
            "OnFilePrintBefore",
            "OnFilePrintAfter",
            "OnFileGenerateOrdersBefore",
            "OnFileGenerateOrders",
            "OnFileGenerateOrdersAfter",
            "OnFileExecBefore",
            "OnFileExec",
            "OnFileExecAfter",
            "OnEditUndoBefore",
            "OnEditUndoAfter",
            "OnEditRedoBefore",
            "OnEditRedoAfter",
            "OnEditCutBefore",
            "OnEditCutAfter",
            "OnEditCopyBefore",
            "OnEditCopyAfter",
            "OnEditPasteBefore",
            "OnEditPasteAfter",
            "OnSceneInformationBefore",
            "OnSceneInformation",
            "OnSceneInformationAfter",
            "OnSceneInformationDlgInit",
            "OnSceneInformationDlgValidation",
            "OnSceneInformationDlgOk",
            "OnSceneSpaceBefore",
            "OnSceneSpace",
            "OnSceneSpaceAfter",
            "OnSceneGenericFinishesBefore",
            "OnSceneGenericFinishes",
            "OnSceneGenericFinishesAfter",
            "OnScenePartsListBefore",
            "OnScenePartsList",
            "OnScenePartsListAfter",
            "OnSceneUpdatePricesBefore",
            "OnSceneUpdatePrices",
            "OnSceneUpdatePricesAfter",
            "OnSceneVATRatesBefore",
            "OnSceneVATRates",
            "OnSceneVATRatesAfter",
            "OnSceneCommentBefore",
            "OnSceneComment",
            "OnSceneCommentAfter",
            "OnSceneRenumberBefore",
            "OnSceneRenumber",
            "OnSceneRenumberAfter",
            "OnSceneCheckingBefore",
            "OnSceneChecking",
            "OnSceneCheckingAfter",
            "OnSceneLayersBefore",
            "OnSceneLayers",
            "OnSceneLayersAfter",
            "OnSceneDrawingStyleBefore",
            "OnSceneDrawingStyle",
            "OnSceneDrawingStyleAfter",
            "OnSceneMarkBefore",
            "OnSceneMark",
            "OnSceneMarkAfter",
            "OnSceneGridBefore",
            "OnSceneGrid",
            "OnSceneGridAfter",
            "OnSceneAutomaticLinearArticlesBefore",
            "OnSceneAutomaticLinearArticlesAfter",
            "OnSceneSetNewPublicBillId",
            "OnSelectionChangeAfter",
            "OnSelectionDeleteBefore",
            "OnSelectionDeleteAfter",
            "OnSelectionMoveBefore",
            "OnSelectionMoveAfter",
            "OnSelectionDuplicateBefore",
            "OnSelectionDuplicateAfter",
            "OnObjectPlaceBefore",
            "OnObjectPlaceAfter",
            "OnObjectReplaceBefore",
            "OnObjectReplaceAfter",
            "OnObjectAttributsBefore",
            "OnObjectAttributs",
            "OnObjectAttributsAfter",
            "OnObjectAttributsDlgInit",
            "OnObjectAttributsDlgValidation",
            "OnObjectAttributsDlgOk",
            "OnObjectComponentsBefore",
            "OnObjectComponents",
            "OnObjectComponentsAfter",
            "OnObjectComponentsDlgInit",
            "OnObjectComponentsDlgValidation",
            "OnObjectComponentsDlgOk",
            "OnObjectFinishesBefore",
            "OnObjectFinishes",
            "OnObjectFinishesAfter",
            "OnObjectFinishesDlgInit",
            "OnObjectFinishesDlgValidation",
            "OnObjectFinishesDlgOk",
            "OnObjectPricesBefore",
            "OnObjectPrices",
            "OnObjectPricesAfter",
            "OnObjectSpecialTermsBefore",
            "OnObjectSpecialTerms",
            "OnObjectSpecialTermsAfter",
            "OnObjectCommentsBefore",
            "OnObjectComments",
            "OnObjectCommentsAfter",
            "OnObjectWizardBefore",
            "OnObjectWizard",
            "OnObjectWizardAfter",
            "OnObjectCatalogPrices",
            "OnObjectGrossSellingPrice",
            "OnObjectDeleteBefore",
            "OnObjectDeleteAfter",
            "OnObjectEstimateQuantityChangedBefore",
            "OnObjectEstimateQuantityChangedAfter",
            "OnObjectContextualMenuBefore",
            "OnObjectPreviewGetPrice",
            "OnOrderGetEmailSubject",
            "OnViewEstimateBefore",
            "OnViewEstimateAfter",
            "OnRightStatusBarUpdate" };
    }

    /// <summary>
    /// Reflection helpers written as extension methods on Assembly, so callers can write
    /// assembly.GetLoadableTypes().
    /// </summary>
    public static class AssemblyHelper
    {
        /// <summary>
        /// Returns every type when loading succeeds. Otherwise it returns only the types that did
        /// load, so callers may get a shorter list instead of an exception.
        /// </summary>
        public static IEnumerable<Type> GetLoadableTypes(this Assembly assembly)
        {
            if (assembly == null) throw new ArgumentNullException("assembly is null");
            try
            {
                // The array from GetTypes is returned directly and is not wrapped in a LINQ query,
                // so on success the result is a real Type array.
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // ReflectionTypeLoadException.Types holds null in each slot whose type failed to
                // load. Filtering these out keeps callers from hitting null entries, and the query
                // is lazy, so it runs when the caller enumerates it.
                return e.Types.Where(t => t != null);
            }
        }

        public static string[] GetLoadableMethods(this Assembly assembly)
        {
            if (assembly == null) throw new ArgumentNullException("assembly is null");
            try
            {
                // GetMethods with no binding flags returns public instance and static methods,
                // including inherited ones such as ToString. The names can therefore repeat across
                // types and overloads, and ToArray keeps those duplicates.
                return assembly.GetTypes().SelectMany(t => t.GetMethods()).Select(m => m.Name).ToArray();
            }
            catch (ReflectionTypeLoadException e)
            {
                // Uses the same projection as the success path, but only over the types that
                // loaded, so methods of failed types are missing from the result.
                return e.Types.Where(t => t != null).SelectMany(t => t.GetMethods()).Select(m => m.Name).ToArray();
            }
        }

        public static Module[] GetLoadableModules(this Assembly assembly)
        {
            if (assembly == null) throw new ArgumentNullException("assembly is null");
            try
            {
                // GetLoadedModules leaves out modules that are not loaded yet.
                return assembly.GetLoadedModules();
            }
            catch (Exception e)
            {
                // Any exception, not only a reflection one, is shown to the user in a modal box
                // and then swallowed. The method then returns null, so callers must check for null
                // before indexing the result.
                MessageBox.Show(e.Message);
            }
            return null;
        }
    }
}
