/*
 * Two shared short counters kept in static fields, each read and written straight through a public
 * static property with no checks or locking.
 */
using System;
using System.Windows.Forms;


namespace zenrevex
{
    partial class TTvigdev_Module1
    {
        /// <summary>
        /// A short only holds -32768 to 32767.
        /// </summary>
        static private short _GiImageFileNb;
        static private short _GiWordInstanceNumber;

        //STATIC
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
    }
}
