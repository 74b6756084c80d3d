using System;
using System.Windows.Forms;


namespace zenrevex
{
    class TTvigdev_Module1
    {
        static private string _GsLanguage;
        static private string _GsAppPath;
        static private short _GiImageFileNb;
        static private string _GsImageFileName;
        static private short _GiWordInstanceNumber;
        static private string _GsImageFileExtension = ".bmp";
        static private Boolean _GbStop = false;
        static private object _GoPicture;
        static private Boolean _GbOk;
        static private short _GhInstanceWord;
        static private string _GsBackGroungColor;
        static private Form _fForm1;
        static private string _GsBeforeRefTabBase;

        //STATIC
        static public Form fForm1
        {
            get
            {
                return _fForm1;
            }
            set
            {
                _fForm1 = value;
            }
        }
        static public string GsBeforeRefTabBase
        {
            get
            {
                return _GsBeforeRefTabBase;
            }
            set
            {
                _GsBeforeRefTabBase = value;
            }
        }
        static public string GsBackGroungColor
        {
            get
            {
                return _GsBackGroungColor;
            }
            set
            {
                _GsBackGroungColor = value;
            }
        }
        static public short GhInstanceWord
        {
            get
            {
                return _GhInstanceWord;
            }
            set
            {
                _GhInstanceWord = value;
            }
        }
        static public Boolean GbOk
        {
            get
            {
                return _GbOk;
            }
            set
            {
                _GbOk = value;
            }
        }
        static public object GoPicture
        {
            get
            {
                return _GoPicture;
            }
            set 
            {
                _GoPicture = value;
            }
        }
        static public Boolean GbStop
        {
            get {
                return _GbStop;
            }
            set
            {
                _GbStop = value;
            }
        }
        static public string GsImageFileExtension
        {
            get
            {
                return _GsImageFileExtension;
            }
        }
        static public string GsImageFileName
        {
            get 
            {
                return _GsImageFileName;
            }
            set
            {
                _GsImageFileName = value + GsBeforeRefTabBase;
            }
        }
        static public short GiWordInstanceNumber
        {
            get 
            {
                return _GiWordInstanceNumber;
            }
            set
            {
                _GiWordInstanceNumber = value;
            }
        }
        static public short GiImageFileNb
        {
            get 
            {
                return _GiImageFileNb;
            }
            set
            {
                _GiImageFileNb = value;
            }
        }
        static public string GsAppPath
        {
            get
            {
                return _GsAppPath;
            }
            set 
            {
                _GsAppPath = value;
            }
        }
        static public string GsLanguage
        {
            get {
                return _GsLanguage;
            }
            set {
                _GsLanguage = value;
            }
        }
    }
}
