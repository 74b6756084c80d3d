/*
 * Runs as a plugin that a host application calls with a call-params block. At start-up it opens a
 * host session, stores the UI language and the application directory, and runs DLL detection.
 * After a Word document is generated, it waits until fewer than two Word processes are running and
 * attaches to the running Word instance. If any table has "Vignette" as the header of column 1 or
 * 2, it exports a thumbnail file for each scene object, inserts the matching files into the table
 * cells and then deletes them. State is shared through static fields of TTvigdev_Module1 and the
 * instance's COM fields, and every step appends a line to ZenreVex.log.
 */
using System;
using System.Linq;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Globalization;
using zenrevex.My.Resources;

namespace zenrevex
{
    public class Plugin
    {
        /// <summary>
        /// Late-bound Word.Application found by InsertPictureOrNot, then passed to every table
        /// helper; the helpers always work on its ActiveDocument.
        /// </summary>
        public Object oAppWord;
        public Object oWdline;
        public Object oWdExtend;
        public Object oWdGoToFirst;
        public Object oWdGoToLine;
        public Object oWdCharacter;
        public Object oWdStory;
        public Object oServiceManager;
        public Object oDesktop;
        public Object oDocument;
        public Object oText;
        public Object oCursor;
        public Object[] Args = new object[1];
        /// <summary>
        /// Set by ExportPicture to the thumbnail folder, which is created there if Dir finds no
        /// such directory.
        /// </summary>
        public string LsCreateFolder;
        /// <summary>
        /// File base name of the object being exported: GsBeforeRefTabBase, then the sanitized
        /// reference, then the object's info 10 text. If it equals the prefix alone, both parts
        /// were empty.
        /// </summary>
        public string LsRef = "";
        /// <summary>
        /// Name read back from a table cell by RetrievalRef; overwritten for every row.
        /// </summary>
        public string LsRefTab = "";
        /// <summary>
        /// Height passed to ObjectExportImage: 60 when the object has a reference part, 20 when
        /// LsRef is only the prefix.
        /// </summary>
        public int LiHightImage = 60;

        /// <summary>
        /// Each entry point creates these COM objects with CreateObject and sets them back to null
        /// before returning.
        /// </summary>
        public Object oAppli;
        public Object oScene;
        public Object oCatalog;
        /// <summary>
        /// Session number from StartSessionFromCallParams. Zero counts as "no session":
        /// OnAppStartAfter then takes the language from the OS culture, and NumberObjectInTheScene
        /// stops the thumbnail run.
        /// </summary>
        public int iSessionId;
        /// <summary>
        /// Set only by InsertPictureOrNot, depending on whether GetObject found a running Word.
        /// </summary>
        private Boolean bWordOpen = false;
        private Boolean bOOoOpen = false;
        /// <summary>
        /// Start-up hook. It opens a session, records the language and paths, lets FilesDllOrder
        /// inspect DLLs, and closes the session. It returns true even when EndSession reports
        /// failure, since that result only goes into GbOk.
        /// </summary>
        public bool OnAppStartAfter(int lCallParamsBlock)
        {
            oAppli = Interaction.CreateObject("TELVETIX.Appli", "");
            dynamic _Appli = oAppli;
            this.iSessionId = Convert.ToInt32(_Appli.StartSessionFromCallParams(lCallParamsBlock));
            if (this.iSessionId != 0)
            {
                // The host's code is compared with "FRA" throughout, to choose French or English
                // messages and the export branch.
                TTvigdev_Module1.GsLanguage = Convert.ToString(_Appli.GetLanguage(this.iSessionId));
            }
            else
            {
                // Fallback when there is no session: the three-letter Windows language name, for
                // example "FRA" under a French culture or "ENU" under US English.
                CultureInfo A1 = CultureInfo.CurrentCulture;
                TTvigdev_Module1.GsLanguage = (A1.ThreeLetterWindowsLanguageName);
            }
            // Sets the static GsAppPath. WriteInfoToLog builds the log path from it and Main
            // builds the image folder from it. In this class it is set only here, so
            // OnFilePrintWordDocGenerated relies on this hook having run first.
            this.GetCurrentInsituPath();
            // Gets the still-open session and application object, so it has to run before
            // EndSession below.
            FilesDllOrder.DetectDllFile(this.iSessionId, oAppli);
            TTvigdev_Module1.GbOk = Convert.ToBoolean(_Appli.EndSession(this.iSessionId));
            _Appli = null;
            oAppli = null;
            return true;
        }
        /// <summary>
        /// Post-generation hook. It opens a session, waits until Word is the only instance, runs
        /// the thumbnail insertion and always ends the session. It returns true in every case where
        /// no exception escapes.
        /// </summary>
        public bool OnFilePrintWordDocGenerated(int lCallParamsBlock)
        {
            this.oAppli = Interaction.CreateObject("TELVETIX.Appli", "");
            this.oScene = Interaction.CreateObject("TELVETIX.Scene", "");
            this.oCatalog = Interaction.CreateObject("TELVETIX.Catalog", "");
            dynamic _Appli = this.oAppli;
            this.iSessionId = Convert.ToInt32(_Appli.StartSessionFromCallParams(lCallParamsBlock));
            // The finally block hides the information form and ends the session even if the Word
            // steps throw. The exception still propagates in that case, so the closing log line
            // and the field resets below are skipped.
            try
            {
                WriteInfoToLog("\r\n-----\r\nWord", Convert.ToString(DateTime.Now), "Lancement Word");
                // The counter is incremented once per process found, so it must start at zero
                // before IsProcessWordOpen counts.
                TTvigdev_Module1.GhInstanceWord = 0;
                // Blocks here, with repeated message boxes, until fewer than two winword processes
                // exist.
                this.IsProcessWordOpen();
                this.InsertPictureOrNot();
            }
            finally
            {
                TTvigdev_Module1.fInformationForm.Visible = false;
                this.WriteInfoToLog("Formulaire", "False", "Fermeture du formulaire");
                TTvigdev_Module1.GbOk = Convert.ToBoolean(_Appli.EndSession(this.iSessionId));
            }
            this.WriteInfoToLog("SessionId", Convert.ToString(TTvigdev_Module1.GbOk), "Fermeture de la session\r\n");
            _Appli = null;
            oAppli = null;
            oScene = null;
            oAppWord = null;
            oWdline = null;
            oWdExtend = null;
            oWdGoToFirst = null;
            oWdGoToLine = null;
            oWdCharacter = null;
            oServiceManager = null;
            oDesktop = null;
            oDocument = null;
            oText = null;
            oCursor = null;
            return true;
        }
        /// <summary>
        /// Attaches to the running Word and looks through each table's header row, columns 1 and 2,
        /// for the text "Vignette". At the first match it shows the progress form and runs Main
        /// once. Main itself goes over every table, so stopping at the first match is enough.
        /// </summary>
        public void InsertPictureOrNot()
        {
            Int16 i = 0;
            Int16 j = 1;
            Boolean bFound = false;
            try
            {
                // GetObject with an empty path returns the Word instance that is already running.
                // If there is none it throws, and the catch reports the error and leaves bWordOpen
                // false.
                this.oAppWord = Interaction.GetObject("", "Word.Application");
                dynamic _AppWord = this.oAppWord;
                _AppWord.Application.Visible = true;
                this.bWordOpen = true;
            }
            catch (Exception e)
            {
                MessageBox.Show("WORD: " + e.Message);
                this.bWordOpen = false;
            }
            if (this.bWordOpen)
            {
                // CountNumberTab runs again on every pass of the loop, so the table count is
                // re-read and logged each time.
                for (j = 1; j <= this.CountNumberTab(this.oAppWord); j++)
                {
                    for (i = 0; i < (2); i++)
                    {
                        // Example: if table 3 has "Vignette" in its column-2 header, then at j=3
                        // and i=1 Main runs, bFound is set, and both loops end.
                        if ((this.RetrievalTitleTab(this.oAppWord, j, ((Int16)(i + 1))) == "Vignette" | this.RetrievalTitleTab(this.oAppWord, j, ((Int16)(i + 1))) == "Vignette"))
                        {
                            TTvigdev_Module1.fInformationForm.Show();
                            // DoEvents lets the form paint before the long Main call blocks the UI
                            // thread.
                            Application.DoEvents();
                            TTvigdev_Module1.fInformationForm.Visible = true;
                            this.Main();
                            bFound = true;
                            break;
                        }
                    }
                    if (bFound)
                    {
                        break;
                    }
                }
                // After the insertions, moves the Word cursor up by as many as 5000 units,
                // bringing it back toward the top of the document.
                dynamic _Selection = ((dynamic)this.oAppWord).Selection;
                _Selection.MoveUp(Count: 5000);
                TTvigdev_Module1.fInformationForm.Visible = false;
            }
            else
            {
                if ((this.bWordOpen == false))
                {
                    MessageBox.Show("L\'objet Word n\'a pas été trouvé !");
                }
                else
                {
                }
            }
        }
        /// <summary>
        /// Builds the thumbnail folder path and counts the scene objects. It then exports one file
        /// per object, places the files in the Word tables and deletes them, in that order:
        /// placement reads the exported files and deletion removes them. When GbStop is set it
        /// skips all three and clears the flag, so the next call is not blocked.
        /// </summary>
        public void Main()
        {
            int lInSituObjectNumber = 0;
            // File names are appended directly to this path, so every export, insert and delete
            // path begins with it.
            TTvigdev_Module1.GsImageFileName = TTvigdev_Module1.GsAppPath + @"\bmp\VIGNETTES";
            this.WriteInfoToLog("Chemin", TTvigdev_Module1.GsImageFileName, "Chemin des vignettes");
            // With session 0, this returns 0 and sets GbStop, which is checked just below.
            lInSituObjectNumber = this.NumberObjectInTheScene(this.iSessionId);
            if ((TTvigdev_Module1.GbStop == false))
            {
                this.ExportPicture(lInSituObjectNumber);
                this.PlacePictureToDocWord(lInSituObjectNumber);
                this.DeletePicture();
            }
            else
            {
                TTvigdev_Module1.GbStop = false;
            }
        }
        /// <summary>
        /// Stores the directory reported by ApplicationBase.Info as GsAppPath, then writes a start
        /// banner, the session number and the path to the log.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetCurrentInsituPath()
        {
            TTvigdev_Module1.GsAppPath = new Microsoft.VisualBasic.ApplicationServices.ApplicationBase().Info.DirectoryPath;
            this.WriteInfoToLog("\r\n-------------------------\r\nInSitu", Convert.ToString(DateTime.Now), "Lancement InSitu");
            this.WriteInfoToLog("SessionId", Convert.ToString(iSessionId), "Numéro de la session");
            this.WriteInfoToLog("Path", TTvigdev_Module1.GsAppPath, "Directory de l\'appli");
        }
        /// <summary>
        /// Counts winword processes into GhInstanceWord. At two or more it shows a French or
        /// English request to close the other documents, resets the count and checks again after OK
        /// is clicked. Example: two Word windows give a count of 2 and a message; if the user
        /// closes one and clicks OK, the count is 1 and the loop ends. It returns true in every
        /// case.
        /// </summary>
        public Boolean IsProcessWordOpen()
        {
            int i;
            Process[] aprocs;
            while (true)
            {
                aprocs = Process.GetProcessesByName("winword");
                i = aprocs.Length;
                while ((i > 0))
                {
                    Console.WriteLine(aprocs[(i - 1)].Id.ToString());
                    i = (i - 1);
                    TTvigdev_Module1.GhInstanceWord = (Int16)(TTvigdev_Module1.GhInstanceWord + 1);
                }
                this.WriteInfoToLog("ProcessWord", Convert.ToString(TTvigdev_Module1.GhInstanceWord), "Nombre de processus word ouvert avant");
                if ((TTvigdev_Module1.GhInstanceWord >= 2))
                {
                    if (TTvigdev_Module1.GsLanguage == "FRA")
                    {
                        MessageBox.Show("Veuillez fermer vos autres documents Word", "InSitu", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        TTvigdev_Module1.GhInstanceWord = 0;
                    }
                    else
                    {
                        MessageBox.Show("Please, close your other Word documents", "InSitu", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        TTvigdev_Module1.GhInstanceWord = 0;
                    }
                }
                else
                {
                    break;
                }
            }
            this.WriteInfoToLog("ProcessWord", Convert.ToString(TTvigdev_Module1.GhInstanceWord), "Nombre de processus word ouverte après");
            return true;
        }
        /// <summary>
        /// The parameter hides the field of the same name; callers pass the field's value. With a
        /// non-zero session it asks the scene for its object count. With zero it shows the empty
        /// usage-units message, sets GbStop and returns 0.
        /// </summary>
        public int NumberObjectInTheScene(int iSessionId)
        {
            int iObjectNumber = 0;
            dynamic _Scene = this.oScene;

            int SessionId = 0;
            SessionId = Convert.ToInt32(iSessionId);
            if ((SessionId != 0))
            {
                iObjectNumber = Convert.ToInt32(_Scene.HeadingGetObjectsNb(iSessionId, 0, 0));
            }
            else
            {
                if ((TTvigdev_Module1.GsLanguage == "FRA"))
                {
                    MessageBox.Show("Le compteur d\'unités d\'utilisation est arrivé à 0 !\r\nVous devez charger des unités d\'utilisation pour obtenir les vignettes.\r\nContactez votre revendeur pour connaître la procédure à suivre.", "InSitu", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show("The units of use account is now empty !\r\nYou must recharge units of use to get thumbnails.\r\nPlease, contact your dealer to know how to recharge hours of use.", "InSitu", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                // Main reads this flag and skips export, placement and deletion for this run.
                TTvigdev_Module1.GbStop = true;
            }
            this.WriteInfoToLog("Nombres", iObjectNumber.ToString(), "Nombres d\'objets dans la scène\r\n");
            return iObjectNumber;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean ExportPicture(int iObjNb)
        {
            int iObjectId;
            String object_Catalog = "";
            dynamic _Scene = this.oScene;
            dynamic _Appli = this.oAppli;
            LsCreateFolder = TTvigdev_Module1.GsImageFileName;

            if (String.IsNullOrEmpty(FileSystem.Dir(LsCreateFolder, FileAttribute.Directory))) FileSystem.MkDir(LsCreateFolder);
            //boucle for sur chaque objet de la scène InSitu
            int liIObj;
            int liIObjNbr = iObjNb;
            for (liIObj = 1; (liIObj <= liIObjNbr); liIObj++)
            {
                // Objects are addressed by their 1-based position here and by their id in every
                // later call.
                iObjectId = Convert.ToInt32(_Scene.HeadingGetObjectId(this.iSessionId, 0, 0, liIObj));
                //recupère nom de la ref en cours
                object_Catalog = Convert.ToString(_Scene.ObjectGetInfo(this.iSessionId, iObjectId, 8));
                // Replaces characters that are not allowed in file names, so the reference can be
                // part of the export path.
                object_Catalog = this.CheckReference(object_Catalog);
                // When the UI is not French, the host language is set to FRA only while the info
                // 10 suffix is read and is then restored. This gives the same suffix as the FRA
                // branch.
                if ((TTvigdev_Module1.GsLanguage != "FRA"))
                {
                    TTvigdev_Module1.GbOk = Convert.ToBoolean(_Appli.SetLanguage(this.iSessionId, "FRA"));
                    LsRef = TTvigdev_Module1.GsBeforeRefTabBase + object_Catalog + Convert.ToString(_Scene.ObjectGetInfo(this.iSessionId, iObjectId, 10));
                    TTvigdev_Module1.GbOk = Convert.ToBoolean(_Appli.SetLanguage(this.iSessionId, TTvigdev_Module1.GsLanguage));
                    WriteInfoToLog("Id/RefBase/Ref", Convert.ToString(iObjectId) + "/" + object_Catalog + "/" + LsRef, "Ferrage quand <> FRA");
                }
                else
                {
                    LsRef = TTvigdev_Module1.GsBeforeRefTabBase + object_Catalog + Convert.ToString(_Scene.ObjectGetInfo(this.iSessionId, iObjectId, 10));
                    WriteInfoToLog("Id/RefBase/Ref", Convert.ToString(iObjectId) + "/" + object_Catalog + "/" + LsRef, "Ferrage quand = FRA");
                }
                // Example: an object whose reference and suffix are both empty makes LsRef equal
                // to the prefix, and its image is exported at height 20 instead of 60.
                if (LsRef == TTvigdev_Module1.GsBeforeRefTabBase)
                {
                    LiHightImage = 20;
                    WriteInfoToLog("Hauteur", LiHightImage.ToString(), "Hauteur image pas de ref");
                }
                else
                {
                    LiHightImage = 60;
                    WriteInfoToLog("Hauteur", LiHightImage.ToString(), "Hauteur image ref ok");
                }
                if ((LsRef != ""))
                {
                    String Catalog = Convert.ToString(_Scene.ObjectGetInfo(this.iSessionId, iObjectId, 1));
                    WriteInfoToLog("Catalogue", Catalog, "Nom du catalogue");

                    // An object with no catalog name gets no rendered image. Instead a blank
                    // placeholder is written under the same name, so the Word insertion still
                    // finds a file.
                    if ((Catalog != ""))
                    {
                        // A failed export is shown and logged, and the loop goes on with the next
                        // object.
                        try
                        {
                            //Export des vignettes
                            TTvigdev_Module1.GbOk = Convert.ToBoolean(_Scene.ObjectExportImage(this.iSessionId, iObjectId, 0, 7, (TTvigdev_Module1.GsImageFileName + (LsRef + TTvigdev_Module1.GsImageFileExtension)), 60, LiHightImage, TTvigdev_Module1.GsBackGroungColor, true, 75, 2));
                            WriteInfoToLog("Export", TTvigdev_Module1.GsImageFileName + LsRef + TTvigdev_Module1.GsImageFileExtension, "Export image ok\r\n");
                        }
                        catch (Exception ae)
                        {
                            MessageBox.Show(ae.Message, "InSitu");
                            WriteInfoToLog("Export", TTvigdev_Module1.GsImageFileName + LsRef + TTvigdev_Module1.GsImageFileExtension, "Export image non\r\n");
                        }
                    }
                    else
                    {
                        // Saves the embedded VIG_WHITE bitmap in PNG format under the computed
                        // name, whatever GsImageFileExtension is.
                        using (System.IO.Stream vignette = System.IO.File.Create(TTvigdev_Module1.GsImageFileName + LsRef + TTvigdev_Module1.GsImageFileExtension)) zenrevex.My.Resources.Resources.VIG_WHITE.Save(vignette, System.Drawing.Imaging.ImageFormat.Png);
                        WriteInfoToLog("Export", TTvigdev_Module1.GsImageFileName + LsRef + TTvigdev_Module1.GsImageFileExtension, "Vignette blanche car pas de nom\r\n");
                    }
                }
                else
                {
                    WriteInfoToLog("Export", TTvigdev_Module1.GsImageFileName + LsRef + TTvigdev_Module1.GsImageFileExtension, "Vignette blanche car pas de ref (NON TRAITE)\r\n");
                }
            }
            return true;
        }
        /// <summary>
        /// For each table whose header has "Vignette" in column 1, or in column 2 when the table
        /// has more than one column, it fills that column row by row. RetrievalRef reads the cell's
        /// reference, clears it and selects the cell, and InsertImageToPicWord puts the picture at
        /// the selection. Example: a table with 4 rows runs the loop 3 times, for rows 2, 3 and 4,
        /// because row 1 is the header.
        /// </summary>
        public Boolean PlacePictureToDocWord(int iObjNb)
        {
            int k;
            int iTab = 2;
            int RefTabRow;
            int RefTabColumn;
            int Count1;
            int Count2;

            Count1 = this.CountNumberTab(this.oAppWord);
            for (k = 1; k <= Count1; k++)
            {
                // iTab is the Word row being filled. It restarts at 2 for every table, just below
                // the header; RefTabRow only counts passes.
                iTab = 2;
                if ((this.RetrievalTitleTab(this.oAppWord, k, 1) == "Vignette"))
                {
                    Count2 = this.CountRowsTab(this.oAppWord, k);
                    for (RefTabRow = 1; (RefTabRow <= (Count2 - 1)); RefTabRow++)
                    {
                        RefTabColumn = 1;
                        this.LsRefTab = "";
                        this.LsRefTab = (this.RetrievalRef(this.oAppWord, k, RefTabColumn, iTab, iObjNb));
                        this.InsertImageToPicWord(this.oAppWord, this.LsRefTab);
                        iTab = (iTab + 1);
                    }
                    continue;
                }
                else
                {
                    // Single-column tables are skipped without reading a column-2 header.
                    if (((this.CountColumnsTab(this.oAppWord, k) > 1)))
                    {
                        if (this.RetrievalTitleTab(this.oAppWord, k, 2) == "Vignette")
                        {
                            Count2 = this.CountRowsTab(this.oAppWord, k);
                            for (RefTabRow = 1; RefTabRow <= (Count2 - 1); RefTabRow++)
                            {
                                RefTabColumn = 2;
                                this.LsRefTab = "";
                                this.LsRefTab = (this.RetrievalRef(this.oAppWord, k, RefTabColumn, iTab, iObjNb));
                                this.InsertImageToPicWord(this.oAppWord, this.LsRefTab);
                                iTab = (iTab + 1);
                            }
                            continue;
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Tables of the active document only. The count is logged on every call.
        /// </summary>
        public int CountNumberTab(Object AppWord)
        {
            int iCount = Convert.ToInt32(((dynamic)AppWord).ActiveDocument.Tables.Count);
            this.WriteInfoToLog("Tableau", Convert.ToString(iCount), "Nombre de tableau dans le document\r\n");
            return iCount;
        }
        /// <summary>
        /// The table index is passed untyped to Tables.Item. The count goes through a string for
        /// logging and is then parsed back to int.
        /// </summary>
        public int CountRowsTab(Object Appword, object k)
        {
            object Countobj;
            string sCount;
            Countobj = ((dynamic)Appword).ActiveDocument.Tables.Item(k).Rows.Count;
            sCount = Convert.ToString(Countobj);
            this.WriteInfoToLog("Ligne", sCount, "Nombre de ligne dans le tableau\r\n");
            return Convert.ToInt32(sCount);
        }
        public int CountColumnsTab(Object Appword, object k)
        {
            int iColumns;
            string iColumn;
            iColumns = Convert.ToInt32(((dynamic)Appword).ActiveDocument.Tables.Item(k).Columns.Count);
            iColumn = Convert.ToString(iColumns);
            this.WriteInfoToLog("Colonne", iColumn, "Nombre de colonne dans le tableau\r\n");
            return iColumns;
        }
        /// <summary>
        /// Reads the reference cell at the given row and column, clears it, sanitizes the text and
        /// puts GsBeforeRefTabBase in front. If the column-4 header, or failing that the column-3
        /// header, reads "F.", that column's text in the same row is appended. The target cell is
        /// left selected for the insertion. Example: cell "AB/12" with "R" under an "F." column 4
        /// gives prefix + "AB_212R".
        /// </summary>
        public string RetrievalRef(Object AppWord, int k, int iColRefTab, int iRowTab, int iObjNb)
        {
            string sCell = "";
            string Title = "";
            sCell = "";
            LsRefTab = "";
            string PlaceRefTab;
            dynamic _AppWord = AppWord;
            _AppWord.Visible = true;
            dynamic _Selection = _AppWord.ActiveDocument.Tables.Item(k).Cell(iRowTab, iColRefTab).Range;
            // netText removes the last two characters, which is where a Word cell's text carries
            // its end-of-cell marker.
            sCell = netText(Convert.ToString(_Selection.Text));
            dynamic _AppWord2 = _AppWord.ActiveDocument.Tables.Item(k).Cell(iRowTab, iColRefTab).Range;
            // Clears the reference text so that only the inserted picture stays in the cell.
            _AppWord2.Text = "";
            PlaceRefTab = "";
            _AppWord = null;
            this.WriteInfoToLog("Vignette", sCell, "Coupe la ref de vignette");
            sCell = this.CheckReference(sCell);
            PlaceRefTab = (TTvigdev_Module1.GsBeforeRefTabBase + sCell);
            this.WriteInfoToLog("Ref", PlaceRefTab, "Chemin + ref = nom fichier");
            // Column 4 is tested first, so if both columns 4 and 3 are titled "F.", column 4
            // supplies the suffix.
            if (((RetrievalTitleTabRef(AppWord, k, 4) == "F.")))
            {
                _AppWord = AppWord;
                _AppWord.Visible = true;
                dynamic _Selection2 = _AppWord.ActiveDocument.Tables.Item(k).Cell(iRowTab, 4).Range;
                Title = netText(Convert.ToString(_Selection2.Text));
                this.WriteInfoToLog("Ligne/Colonne/Tableau//F", iRowTab + "/4/" + k + "//" + Title, "Sélection en mémoire qd F4");
                _AppWord = null;
                // Selecting the reference cell makes it Word's Selection, which is where
                // InsertImageToPicWord adds the picture.
                dynamic _Selection3 = ((dynamic)AppWord).ActiveDocument.Tables.Item(k).Cell(iRowTab, iColRefTab);
                _Selection3.Select();
                LsRefTab = (PlaceRefTab + Title);
                this.WriteInfoToLog("Ref+F", LsRefTab, "Nom fichier + Ferrage 4");
            }
            else
            {
                if (((RetrievalTitleTabRef(AppWord, k, 3) == "F.")))
                {
                    _AppWord = AppWord;
                    _AppWord.Visible = true;
                    dynamic _Selection2 = _AppWord.ActiveDocument.Tables.Item(k).Cell(iRowTab, 3).Range;
                    Title = netText(Convert.ToString(_Selection2.Text));
                    this.WriteInfoToLog("Ligne/Colonne/Tableau//F", iRowTab + "/3/" + k + "//" + Title, "Sélection en mémoire qd F3");
                    _AppWord = null;
                    dynamic _Selection3 = ((dynamic)AppWord).ActiveDocument.Tables.Item(k).Cell(iRowTab, iColRefTab);
                    _Selection3.Select();
                    LsRefTab = (PlaceRefTab + Title);
                    this.WriteInfoToLog("Ref+F", LsRefTab, "Nom fichier + Ferrage 3");
                }
                else
                {
                    // With no "F." column, the file name is the prefix plus the sanitized
                    // reference only.
                    Title = "";
                    dynamic _Selection2 = ((dynamic)AppWord).ActiveDocument.Tables.Item(k).Cell(iRowTab, iColRefTab);
                    _Selection2.Select();
                    LsRefTab = (PlaceRefTab + Title);
                    this.WriteInfoToLog("Ref", LsRefTab, "Nom fichier sans ferrage");
                }
            }
            return LsRefTab;
        }
        /// <summary>
        /// Inserts the named file at Word's current selection and embeds it in the document rather
        /// than linking it. Empty names and the literal prefix-only name are logged and skipped. A
        /// missing file or any Word error is logged and returns false; otherwise it returns true.
        /// GoPicture keeps the last inserted shape.
        /// </summary>
        public Boolean InsertImageToPicWord(Object AppWord, string sRefTab)
        {
            this.WriteInfoToLog("Ref", sRefTab, "Nom fichier avant insertion");
            try
            {
                if ((sRefTab != "") & (sRefTab != "\\ZENREVEX_"))
                {
                    TTvigdev_Module1.GoPicture = ((dynamic)AppWord).Selection.InlineShapes.AddPicture(FileName: (TTvigdev_Module1.GsImageFileName + (sRefTab + TTvigdev_Module1.GsImageFileExtension)), LinkToFile: false, SaveWithDocument: true);
                    this.WriteInfoToLog("Insert", Convert.ToString(TTvigdev_Module1.GoPicture), "Insertion ok\r\n");
                }
                else
                {
                    this.WriteInfoToLog("Insert", Convert.ToString(TTvigdev_Module1.GoPicture), "Insertion non\r\n");
                }
                return true;
            }
            catch (Exception)
            {
                this.WriteInfoToLog("Insert", Convert.ToString(TTvigdev_Module1.GoPicture), "Insertion impossible\r\n");
                return false;
            }
        }
        /// <summary>
        /// Returns the header-row text of column 1 or 2 of table k, without the cell marker. Read
        /// errors, such as a missing cell, leave it empty. Any other column returns "", for example
        /// iColTab 3 gives "" even if the cell has text.
        /// </summary>
        public string RetrievalTitleTab(Object AppWord, int k, int iColTab)
        {
            string Title = "";
            try
            {
                dynamic _Selection = ((dynamic)AppWord).ActiveDocument.Tables.Item(k).Cell(1, iColTab).Range;
                Title = netText(Convert.ToString(_Selection.Text));
                _Selection = null;
            }
            catch
            {
            }
            if ((iColTab == 1 | iColTab == 2))
            {
                this.WriteInfoToLog("Tableau", Title, "Titre du tableau colonne " + iColTab.ToString());
            }
            else
            {
                Title = "";
                this.WriteInfoToLog("Tableau", Title, "Else colonne > 2");
            }
            return Title;
        }
        /// <summary>
        /// Same as RetrievalTitleTab, but only columns 3 and 4 are accepted. It looks for the "F."
        /// header that marks the suffix column.
        /// </summary>
        public string RetrievalTitleTabRef(Object AppWord, int k, int iColTab)
        {
            string Title = "";
            try
            {
                dynamic _Selection = ((dynamic)AppWord).ActiveDocument.Tables.Item(k).Cell(1, iColTab).Range;
                Title = netText(Convert.ToString(_Selection.Text));
                _Selection = null;
            }
            catch
            {
            }
            if ((iColTab == 4 | iColTab == 3))
            {
                this.WriteInfoToLog("Tableau", Title, "Titre du tableau ref colonne " + iColTab.ToString());
            }
            else
            {
                Title = "";
                this.WriteInfoToLog("Vignette", Title, "Else colonne 4 ou 3");
            }
            return Title;
        }
        /// <summary>
        /// Replaces each file-name-reserved character with "_" plus a digit from 1 to 9. Replace
        /// changes every occurrence at once, and the loop bound is re-read as the string grows.
        /// Example: "A/B:C" becomes "A_2B:C" at i=1 and "A_2B_3C" at i=5. Empty input returns "".
        /// </summary>
        public string CheckReference(string sCheckRef)
        {
            string lsTemp;
            int i;
            for (i = 0; (i <= (sCheckRef.Length - 1)); i++)
            {
                lsTemp = sCheckRef.Substring(i, 1);
                if ((lsTemp == @"\"))
                    sCheckRef = sCheckRef.Replace(lsTemp, "_1");
                if ((lsTemp == "/"))
                    sCheckRef = sCheckRef.Replace(lsTemp, "_2");
                if ((lsTemp == ":"))
                    sCheckRef = sCheckRef.Replace(lsTemp, "_3");
                if ((lsTemp == "*"))
                    sCheckRef = sCheckRef.Replace(lsTemp, "_4");
                if ((lsTemp == "?"))
                    sCheckRef = sCheckRef.Replace(lsTemp, "_5");
                if ((lsTemp == "\""))
                    sCheckRef = sCheckRef.Replace(lsTemp, "_6");
                if ((lsTemp == "<"))
                    sCheckRef = sCheckRef.Replace(lsTemp, "_7");
                if ((lsTemp == ">"))
                    sCheckRef = sCheckRef.Replace(lsTemp, "_8");
                if ((lsTemp == "|"))
                    sCheckRef = sCheckRef.Replace(lsTemp, "_9");
            }
            return sCheckRef;
        }
        /// <summary>
        /// The wildcard deletes every file in the thumbnail folder whose name starts with the
        /// prefix and ends with the image extension. Errors, such as Kill finding no matching file,
        /// are ignored, and it always returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean DeletePicture()
        {
            try
            {
                FileSystem.Kill(TTvigdev_Module1.GsImageFileName + (TTvigdev_Module1.GsBeforeRefTabBase + "*" + TTvigdev_Module1.GsImageFileExtension));
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Opens the log in append mode (creating it if missing) and closes it again on every call.
        /// Each entry is one line of the form "name : value : comment".
        /// </summary>
        public void WriteInfoToLog(string VariableText, string VariableValue, string Comment) //Traçabilité des données dans ZenreVex.log
        {
            using (StreamWriter writer = new StreamWriter(TTvigdev_Module1.GsAppPath + "\\ZenreVex.log", true))
            {
                writer.WriteLine(VariableText + " : " + VariableValue + " : " + Comment);
            }
        }

        /// <summary>
        /// Expects at least two characters. Shorter input gives a negative length, and Strings.Left
        /// throws for that.
        /// </summary>
        public string netText(string stTemp)//supprime les deux derniers caractères
        {
            string netTexte = Strings.Left(stTemp, (Strings.Len(stTemp) - 2));
            return netTexte;
        }
    }
}
