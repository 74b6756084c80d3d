namespace ALVIMEX.SDK
{
    public class AppliEnum
    {
        /// <summary>
        ///     Ids des paramètres d'appel de la commande ALVIMEX.ExecCommand() ou du webservice
        /// </summary>
        public enum CallParamId
        {
            ORDERDIRECTORY = 1,
            ORDERFILENAME,
            ORDERWEEK,
            ORDERYEAR,
            ACTIVEOBJECT,
            SUPPLIERID,
            BUFFER,
            BUFFERSIZE,
            HWND,
            SERVERMODE,
            BASEDOCDIR,
            DOCRANK,
            MENUCOMMANDID,
            CATALOGFILENAME,
            USERPARAMS,
            WEBAPPID,
            WEBAPPURL,
            SUPPLIERDOCNAME,
            DOC_NUMBER,
            DOC_INDEX,
            SILENT_MODE = 21  // (bool) 
        }

        public enum ControlKey
        {
            CK_NONE = 0,
            CK_SHIFT = 1,
            CK_CONTROL = 2,
            CK_MENU = 4
        } /* ControlKey */

        /// <summary>
        ///     Ids des Items d'infos associés à une devise
        /// </summary>
        public enum CurrencyInfo
        {
            CODE = 0,
            NAME,
            SYMBOL,
            RATE
        } /* Currency Info */

        /// <summary>
        ///     Ids des Items d'infos associés à un document par type ...
        /// </summary>
        public enum DocInfo
        {
            NAME = 0,
            PRINTER,
            COPIESNB,
            DOCTYPE // (de 100 à 200 pour les facultatifs)
        } /* Doc Item Info */

        /// <summary>
        ///     Ids des Items d'infos associés à un element de concept d'un document par type ...
        /// </summary>
        public enum DocItemInfo
        {
            FILENAME = 0,
            TYPE,
            LOOPTYPE,
            DOCRANK,
            FROM,
            TO,
            DOCX,
            ZONE_MODE_ONLY
        } /* Doc Item Info */

        /// <summary>
        ///     Types de documents
        /// </summary>
        public enum DocType
        {
            Commercial = 0,
            Management,     
            SupplierOrder,    
            Intermediate,
        } /* Doc Type */

        public enum EditMenuItemsId
        {
            CANCEL = 2101,
            SEL_CUT,
            SEL_COPY,
            SEL_PASTE,
            COPY_DRAW,
            PASTE_DRAW,
            SEL_DELETE,
            SELECT,
            SELECT_IDENTICAL,
            SELECT_ALL,
            SEL_INVERT
        }

        public enum FileMenuItemsId
        {
            NEW = 2001,
            OPEN,
            SAVE,
            SAVE_AS,
            SAVE_VERSION,
            SAVE_SEL,
            CLOSE,

            EXPORT_SKP = 2009,   // 97/10/08
            EXPORT_WMF,   // 97/12/10
            EXPORT_BMP = 2032,
            EXPORT_DXF_2D = 2011,        // 97/12/11
            EXPORT_BKGDXF_2D = 2025,     // 98/12/31
            EXPORT_DXF_2D_WORKTOP = 2037,
            EXPORT_TXT_LIST = 2012,  // 99/4/12
            EXPORT_TXT_LIST_FOR_ANALYZER = 2008,
            EXPORT_DETAILED_LIST = 2035,
            EXPORT_CUTTING_LIST,
            EXPORT_XML_GESTCOM = 2033,
            EXPORT_XLS_TABLE = 2038,
            EXPORT_TXT_GESTCOM = 2028,
            EXPORT_GDI_GESTCOM = 2034,

            IMPORT_WMF = 2014,           // 97/12/10
            IMPORT_BMP = 2026,
            IMPORT_DXF_2D = 2015,        // 97/12/11
            IMPORT_DXF_3D,        // 97/12/20
            IMPORT_SCN,           // 98/01/07
            IMPORT_TXT_LIST,      // 99/02/23

            WORD_DOC,        // 98/02/24 
            WORD_DOC_SETUP,
            PRINT,
            PRINTER_SETUP,
            PRINT_BW = 2030,
            SEND_BY_EMAIL = 2027,
            EMAILS_SETUP = 2060,

            SUPPLIERS_CMD = 2023,  // 97/12/23
            CHECK_CMD = 2031,
            ORDERS_MANAGER = 2029, // 98/02/20
            ORDERMGMT_DLL = 2040,  // 99/10/29
            
            EXEC = 2050,
            EXEC1,
            EXEC2,
            LAUNCH_ANALYZER = 2039,

            QUIT = 2024 // 97/11/10
        }

        public enum HelpMenuItemsId
        {
            LOAD_HOURS = 2902,   // 98/05/20 + 98/05/21
            TRANSFER_HOURS_DELETE,
            TRANSFER_HOURS_ADD = 2916,
            DOWNLOAD_CATALOGS = 2904,
            DOWNLOAD_CATALOGS_FOR = 2917,
            ASK_HELP = 2905, // 98/05/20 + 98/05/21
            WEB_SHOW = 2913,
            TEAM_VIEWER = 2906,
            SEND_LOG_FILES,
            FLASHES, // 98/05/20 + 98/05/21
            NEWS,
            ABOUT, // 97/11/12
            CALC,
            GENERATEPALETTE,
            GENERATE_CAB_NEW_EXE = 2914,
            GENERATE_CAB_DIR_FILES,
            CONNECTION = 2930,
        }

        public enum Info
        {
            EXE_DIR = 0,
            SCENES_DIR,
            IS_SCENE_AVAILABLE, // "1" ou "" : en fonction de la disponibilité d'une mise à jour de la scène courante
            CATALOGS_DIR,
            SPACE_INI_FILE_PATH,
            EXE_DATE_INTL_SHORTDATE, // Date de fin de maintenance logicielle au format jj/mm/aaaa suivant le FormatDateCountryCode 
                                     // - non au format timestamp Linux : a depuis longtemps été converti en date_GMT pour localité
                                     // Rq : codé en dur dans le code source ALVIMEX.cpp - gestion des snapshots ALVIMEX en janvier
            EXE_DATE_YYYYMMDD, // Non utilisé mais fourni pour éviter de se baser sur un format user ... qui peut dépendre du fournisseur.
            DISPLAY_MODE, /*2022/01/04  -> ajout du display mode courant : 
                values = 1 for default mode (2D with observer and quick perspective), 
                2 for plan mode to hide observer and 2D objects if lower than the plan, or 3D with the same purpose, 
                or 4 for the photorealistic 3D mode, or 5 for the experimental 3D mode in real size (ModelSpace HomePlaner version) */
        }

        public enum MSCatalogInfoId
        {
            FILENAME = 0,    // filename
            ISMODIFIED,      // "1" ou "0" : 1 si le fichier catalog a été modifié (T), 0 sinon (F)
            ACTIVETABLEID,   // modèle, famille ou article selon le choix de l'utilisateur dans le menu Affichage
            ACTIVELINERANK,  //    "     "     "     "     "     "     "   "     "     "     "        "
            ACTIVECOLUMNRANK //    "     "     "     "     "     "     "   "     "     "     "        "
        }

        public enum MenuItemModifier
        {
            CMDID = 0,
            ABOVECMDID = -1,
            BELOWCMDID = +1,
            SUBMENU = -2
        } /* Menu Item Modifier */

        public enum MobiScriptCatalogMenuItemsId
        {
            INFO = 8201,
            SHOW_BASE,
            ORGANIZE,
            RECOMPILE_SCRIPTS,
            GEN_FRA,
            GEN_ENG,
            GEN_DEU,
            GEN_NLD,
            GEN_ITA,
            GEN_ESP,
            GEN_SVE,
            GEN_NOR,
            GEN_CZE,
            GEN_POL,
            GEN_DEN,
            GEN_FIN,
            GEN_POR,
            GEN_USA,
            GEN_GRE,
            GEN_CHT,
            GEN_TRK,
            GEN_LIT,
            GEN_RUS,
            GEN_HEB,
            GEN_HUN,
            GEN_CHS,
            GEN_SKY,
            GEN_ROM,
            GEN_ESX,
            GEN_ENA,
            GEN_LVI,
            GEN_SRL,
            GEN_HRV,
            GEN_ARA,
            GEN_FAR,
            GEN_JPN,
            GEN_BGR,
            TRANSLATE,
            TRANSLATE_UNFACTO,
            ENDING,
            INCORP_APPLICAT_FILES,
            INCORP_PLUGINS_FILES,
            GEN_APPLICAT_INSTALL,
            DRAW,
            FINISHES,
            _3DOBS,
        }

        public enum MobiScriptDebugMenuItemsId
        {
            GO = 8301,
            STEP_INTO,
            STEP_OVER,
            STOP,
            DELETE_ALL_BREAKPOINTS
        }      

        public enum MobiScriptEditMenuItemsId
        {
            CUT = 8101,
            COPY,
            PASTE,
            SELECT_ALL
        }

        public enum MobiScriptFileMenuItemsId
        {
            NEW = 8001,
            NEW_COMPLEMENTARY,
            OPEN,
            SAVE,
            SAVE_AS,
            SAVE_ON_SERVER,
            EXPORT_TXT_PRICES,
            EXPORT_XML,
            EXPORT_XLS,
            EXPORT_LNG,
            IMPORT_TXT_PRICES,
            IMPORT_AMK_PRICES,
            IMPORT_AMK,
            IMPORT_3D,
            COMPRESS_FOR_UPLOAD
        }

        public enum ObjectMenuItemsId
        {
            INFOS = 2401,
            COMPONENTS,
            FINISHES,
            PRICE,
            CONDITIONS,
            COMMENT,
            APPLICAT = 2412,
            PATH = 2407,
            APPLY_PATH = 2411,
            MOVE = 2408,
            DUPLICATE_ID,
            REMOVE
        }

        public enum PlaceMenuItemsId
        {
            FREE = 2202,
            WALL = 2205,
            AREA,
            ELEVATION,
            LINEAR_COTE,
            ANGULAR_COTE = 2213, // 98/07/01   + 98/07/2
            RADIUS_COTE = 2217, // +02/07/2001
            LINEAR_COTE_ON_PATH = 2209,
            TEXT = 2214, // 97/10/29 
            ARROW,
            PICK_ITEM,
            _3DWAREHOUSE = 2218,
        }

        public enum PluginInfo
        {
            PATH = 0,     // chemin d'accès au fichier PLI 
            CATALOG_FILE_NAME, // nom du fichier catalogue avec lequel le fichier PLI est intégré  
            MODULE_NAME,  // nom du module dll
            EMBEDDED_IN_CATALOG_RESOURCES, // "0" ou "1" : plugin inclus dans un fichier *.CAT1 ou *.CAT2 (1) ou non (0)
            FROM_SCRIPTS_CATALOG_DIR, // "0" ou "1" : plugin en cours de chargement à partir d'un script d'un catalogue (1) ou non (0)
            IS_A_DLL_ASSEMBLY, // "0" ou "1" : plugin déjà sous forme de dll assembly
            IS_ENABLED, // "0" ou "1" : plugin activé (1) ou non (0) = ne devrait pas être chargé
            IS_LOADED, // "0" ou "1" : plugin chargé en mémoire
            ENTRY_NAME // nom du vecteur mPlugins dans lequel se trouve ce plugin
        }

        public enum SceneMenuItemsId
        {
            INFO = 2701,
            DIM,
            FINISHING,
            LIST,
            CHANGE_CATALOG = 2738,
            UPDATE_PRICES = 2734,
            VAT_COEFF = 2705,
            COMMENT,
            SCRIPT_WITH_COMPONENTS = 2736,
            SCRIPT_WITHOUT_COMPONENTS,
            SCRIPT_WITH_PARTS = 2739,
            SCRIPT_IN_CATALOG,
            RENUMBER = 2707,
            CHECKING = 2732,
            CUSTPROFILE1 = 2708,
            CUSTPROFILE2,
            CUSTPROFILE3,
            CUSTPROFILE4,
            CUSTPROFILE5,
            LAYERS,
            DRAW,
            PHOTOREALISM = 2718,
            MARK = 2715,
            GRID,
            MEASURE_DIST,
            LINEARS = 2733,
            TILE_LAYERS = 2735,
        }

        public enum SelectionMenuItemsId
        {
            MOVE = 2301,
            ROT90 = 2303,
            REVERSE = 2302,
            MOVEUP = 2304,

            ONSQUARE, // 14/01/97
            UNDERSQUARE,
            ON,
            UNDER,
            TOP,
            BOTTOM,

            COTE, // 98/05/08

            HIDE, // 30/01/97
            SHOW,
            OPEN,
            CLOSE,

            GROUP, // 97/10/29
            UNGROUP,

            DRAWMODE, // 97/12/14
            INTO_CATALOG, // 02/12/2002
            ROT,
            RETURN,
        }

        /// <summary>
        ///     Id des sessions en cours
        /// </summary>
        public enum SessionId
        {
            DEFAULT_SESSION_ID = 0,
            // les ids au delà de 100 sont réservés aux utilisateurs
        } /* Session Id */

        public enum SettupMenuItemsId
        {
            INFO = 2801,
            GENERAL,
            GRAPHIC_DISP, // 97/10/02
            PRINT,
            PRICE,
            SUPPLIERS,
            USER_CAT,
            CUSTPROFILE = 2809,
            DB_PASSWORD,
            DB_USERS,
            DB_CURRENCIES = 2813,
            DB_ESTIM_NUM,
            DB_CHOICES,
            PALETTE,
            WINDOW_ACTIVE = 2819,
            WINDOW_POPUP,
            WINDOW_RIGHT,
            WINDOW_LEFT,
            CATALOGS = 2824,
            EXPORT_GESTCOM = 2826,
            CATALOGS_EDITOR,
            DIR_SYNCHRO,
        }

        public enum ShapeMenuItemsId
        {
            CANCEL = 2751,
            COPY_POINTS = 2786,
            ADD = 2752,
            GEN_RECTANGLE,
            GEN_RECTANGLE_SQUARE,
            GEN_RECTANGLE_CENTERED_SQUARE,    
            GEN_ELLIPSE_SQUARE,
            GEN_ELLIPSE_CENTERED_SQUARE,
            GEN_VERTICAL,
            GEN_FROM_SEL,
            DEL_ACTIVE,
            DEL_ALL,

            DEL_SELECTED_POINTS, // 98/10/14
            INVERT,
            LOOP,
            LINK_EXT,

            MOVEUP = 2791,

            CUT_RECT = 2766, // 99/02/26
            CUT_BEVEL,
            CUT_ROUND,
            CUT_ELLIPSE,
            OP_SUBSTRACT, // 99/02/26
            OP_UNION,
            OP_INTERSECT,
            MODIFY_SEG_LENGTH,
            MODIFY_ANGLE,
            MODIFY_ANGLE_TRIANGULATION,
            SHIFT,
            SHIFT_ANGLES_KEPT, // 99/02/26
            RECTANGULAR_PROJECTION,
            CIRCULAR_PROJECTION,
            EXTRUSION,

            CIRCLE_ARC_IN_SEG = 2790, // 98/10/26
            ADD_ARC = 2781,
            ADD_POINT,
            INS_POINT,
            SET_POINT,
            SHOW,

            POINT_CIRCLE_ARC = 2787, // 98/11/06
            POINT_SMOOTH,
            POINT_NO_SMOOTH,
        }

        public enum SiteInfo
        {
            CODE = 0,
            IDENTIFIER,
            TITLEID,
            NAME,
            FIRSTNAME,
            ADDRESS1,
            ADDRESS2,
            ADDRESS3,
            ZIPCODE,
            CITY,
            COUNTRYID,
            PHONE,
            FAX,
            DELIVERY_TITLEID,
            DELIVERY_NAME,
            DELIVERY_FIRSTNAME,
            DELIVERY_ADDRESS1,
            DELIVERY_ADDRESS2,
            DELIVERY_ADDRESS3,
            DELIVERY_ZIPCODE,
            DELIVERY_CITY,
            DELIVERY_COUNTRYID,
            DELIVERY_PHONE,
            DELIVERY_PHONEEXT,
            CORPORATESTATUS,
            CAPITAL,
            ACTIVITYCODE,
            REGISTRATIONNUMBER,
            VATNUMBER,
            WEBSITE,
            EMAIL, // 30/12/2010

            TITLELABEL = 100,
            TITLECODE,
            COUNTRYLABEL,
            COUNTRYCODE,
            DELIVERY_TITLELABEL,
            DELIVERY_TITLECODE,
            DELIVERY_COUNTRYLABEL,
            DELIVERY_COUNTRYCODE,
        }

        /// <summary>
        ///     Ids des champs de chaque ligne de catalogue de coefficients
        /// </summary>
        public enum SupplierCatalogCoeffLineInfo
        {
            CODE = 0,
            PRICEGROUP,
            POINTVALUE,
            PURCHASECOEFF,
            SELLREFCOEFF,
            SELADVISEDCOEFF,
            NAME,
            SELADVISEDCOEFF_MIN, // 23/05/2003
            SELADVISEDCOEFF_MAX,
        }

        /// <summary>
        ///     Ids des tables de catalogue de coefficients
        /// </summary>
        public enum SupplierCatalogCoeffTableTypes
        {
            MODELS = 0,
            FAMILIES,
            ARTICLES
        }

        /// <summary>
        ///     Ids des catalogues de coefficients actifs
        /// </summary>
        public enum SupplierCatalogInfo
        {
            SUPPLIERCATINFO_FILENAME = 0,      // nom du fichier catalogue

            SUPPLIERCATINFO_SALESCOEFFVATINCLUDED = 100,  // est-il TTC ?
            SUPPLIERCATINFO_SALESCOEFF_APPLIED_ON_PURCHASE_PRICE = 101,   // est ce que les coefficients sont appliqués sur les prix d'achat (vrai) ou
                                    // sur les prix catalogue (faux)
        }

        /// <summary>
        ///     Ids des Items d'infos associés à une centrale d'achat
        /// </summary>
        public enum SupplierInfo
        {
            IDENT = 0,
            CODE,
            NAME,
            ADDRESS1,
            ADDRESS2,
            ADDRESS3,
            ZIPCODE,
            CITY,
            COUNTRY,
            PHONE,
            FAX,
            CUSTOMERCODE,

            PAPERORDERFORMNAME,    // 22/11/97
            DLLFILENAME,           // 30/1/97
            EMAIL,                 // 23/10/99
            CC,                    // 23/10/99
            FLAGS,
            GLN,
            BLOCK_DISCOUNT_PERCENTAGE, // 14/9/2004

            ATTACHED_SCENEFILE = 100,
            ATTACHED_XMLFILE,
            ATTACHED_WORKTOPSDXFFILES,
            DONOTASKTHEDELIVERYDATE,
            ATTACHED_PDFFILE,  // 23/11/2006 optionnellement le PDF du plan en 2D si non fourni par la scène 
        }

        public enum UserInfo
        {
            IDENT = 0,
            TITLEID,
            NAME,
            FIRSTNAME,
            ADDRESS1,
            ADDRESS2,
            ADDRESS3,
            ZIPCODE,
            CITY,
            COUNTRYID,
            PHONE,
            INITIALS,
            PASSWORD,
            DISCOUNTTYPE,
            ATTRIBUTS,
            SITECODE,
            EMAIL = 17,

            TITLELABEL = 200,
            TITLECODE,
            COUNTRYLABEL,
            COUNTRYCODE,
        }

        public enum UserInfoRights
        {
            ADMINISTRATOR = 0x01,
            ALL_SCENE = 0x02,
            PRICE_LINE_PER_LINE = 0x04,
            PRICE_DETAIL = 0x08,
            COMMERCIAL_MARGIN = 0x10,
            FINANCIAL_MARGIN = 0x20,
            WORD_DOCUMENTS_TEMPLATE = 0x40,
            CUSTOMER_ORDERS_VALIDATION = 0x80,
            SUPPLIER_ORDERS_VALIDATION = 0x100,
            SCENE_ARCHIVING = 0x200,
            COMPLEMENTARY_CATALOGS = 0x400,   // 17/09/2001
            MANAGEMENT_DOCUMENT = 0x800,      // 10/12/2001
            REBATE = 0x1000
        } /* User Info Right */

        /// <summary>
        ///     Ids des Items des sous-menus Affichage
        /// </summary>
        public enum ViewMenuItemsId
        {
            SS = 2601,    // 97/1/30
            _2D,
            EL,           // 97/10/2
            EL_REALIST,
            _3D,
            _3D_REALIST,  // 97/10/14 OpenGL
            _3D_DIRECT3D = 2618,
            _3D_DIRECT3D_PHOTO,
            _3D_DIRECT3D_WALKTHROUGH = 2617,

            WALKTHROUGH_NEW = 2614,        // 97/10/27
            WALKTHROUGH_OPEN = 2620,
            WALKTHROUGH_SAVE,
            WALKTHROUGH_SAVEAS,
            WALKTHROUGH_AVI,
            WALKTHROUGH_PAUSE,      // 97/10/28
            WALKTHROUGH_CONTINUE,
            WALKTHROUGH_FINISH,
            WALKTHROUGH_PLAY,
            WALKTHROUGH_SUSPEND,
            WALKTHROUGH_STOP,

            OBSERVER_PUT = 2608,
            RESET_OBSERVER,
            OBSERVER_HA,
            LIGHT,        // 98/01/14
            _3D_PHOTO_QUICK,
            _3D_PHOTO_QUALITY,
            DETAILED_LIST = 2615,
            CUTTING_LIST,
            _3D_OPENGL_WALKTHROUGH = 2630,

        }

        /// <summary>
        ///     Virtual keys codes  
        /// </summary>
        public enum VirtualKeyCode
        {
            VirtualKey_NONE = 0,

            VirtualKey_SPACE = 32,

            VirtualKey_0 = 48,
            VirtualKey_1,
            VirtualKey_2,
            VirtualKey_3,
            VirtualKey_4,
            VirtualKey_5,
            VirtualKey_6,
            VirtualKey_7,
            VirtualKey_8,
            VirtualKey_9,

            VirtualKey_A = 65,
            VirtualKey_B,
            VirtualKey_C,
            VirtualKey_D,
            VirtualKey_E,
            VirtualKey_F,
            VirtualKey_G,
            VirtualKey_H,
            VirtualKey_I,
            VirtualKey_J,
            VirtualKey_K,
            VirtualKey_L,
            VirtualKey_M,
            VirtualKey_N,
            VirtualKey_O,
            VirtualKey_P,
            VirtualKey_Q,
            VirtualKey_R,
            VirtualKey_S,
            VirtualKey_T,
            VirtualKey_U,
            VirtualKey_V,
            VirtualKey_W,
            VirtualKey_X,
            VirtualKey_Y,
            VirtualKey_Z,

            VirtualKey_NUMPAD0 = 96,
            VirtualKey_NUMPAD1,
            VirtualKey_NUMPAD2,
            VirtualKey_NUMPAD3,
            VirtualKey_NUMPAD4,
            VirtualKey_NUMPAD5,
            VirtualKey_NUMPAD6,
            VirtualKey_NUMPAD7,
            VirtualKey_NUMPAD8,
            VirtualKey_NUMPAD9,
            VirtualKey_MULTIPLY,
            VirtualKey_ADD,
            VirtualKey_SEPARATOR,
            VirtualKey_SUBTRACT,
            VirtualKey_DECIMAL,
            VirtualKey_DIVIDE,

            VirtualKey_F1 = 112,
            VirtualKey_F2,
            VirtualKey_F3,
            VirtualKey_F4,
            VirtualKey_F5,
            VirtualKey_F6,
            VirtualKey_F7,
            VirtualKey_F8,
            VirtualKey_F9,
            VirtualKey_F10,
            VirtualKey_F11,
            VirtualKey_F12,
            VirtualKey_F13,
            VirtualKey_F14,
            VirtualKey_F15,
            VirtualKey_F16,
            VirtualKey_F17,
            VirtualKey_F18,
            VirtualKey_F19,
            VirtualKey_F20,
            VirtualKey_F21,
            VirtualKey_F22,
            VirtualKey_F23,
            VirtualKey_F24,
        } /* Virtual Key Code */

        /// <summary>
        ///     Ids des Items des sous-menus Zoom 
        /// </summary>
        public enum ZoomMenuItemsId
        {
            ZOOM = 2501,  // 97/1/30
            REDUCT,
            INIT, // 98/05/13  + 98/05/15
            ADJUST,
            PREVIOUS,
            CLIPRECT,
            FULLSCREEN  // 08/12/98
        }
    } /* AppliEnum */
}
