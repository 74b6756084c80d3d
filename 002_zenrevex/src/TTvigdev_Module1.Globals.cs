/*
 * Shared global state for zenrevex: static flags, paths, table sizes and image settings that any
 * part of the program reads and writes, plus Win32 imports for destroying a window and for writing
 * and reading INI-file values. The StandardModule attribute lets Visual Basic callers use these
 * members without naming the class.
 */
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace zenrevex
{
	[StandardModule]
	internal sealed partial class TTvigdev_Module1
	{
		public static bool GbOk;
		/// <summary>
		/// Built during the class's static initialization, before the first use of any of its
		/// static fields; InformationForm's Load handler hides this same instance.
		/// </summary>
		public static InformationForm fInformationForm = new InformationForm();
		public static string GsAppPath;
		public static string GsImageFileExtension = ".jpg";
		public static string GsLanguage;
		public static string GsImageFileName;
		public static object GoPicture;
		public static int GiColTab;
		public static int GiNumberRowTab;
		public static int GiNumberColumnsTab;
		public static short GhInstanceWord;
		public static string GsBeforeRefTabBase = "\\ZENREVEX_";
		public static string GsBackGroungColor = "255,255,255";
		public static bool GbStop;
		[DllImport("user32", EntryPoint = "DestroyWindow", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern bool DestroyWindow(int iHWnd);
		[DllImport("kernel32", EntryPoint = "WritePrivateProfileStringW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
		public static extern int WritePrivateProfileString([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpApplicationName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpKeyName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpString, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);
		/// <summary>
		/// Each string goes by reference, so the native call can write into it; lpReturnedString
		/// must already hold at least nSize characters, the buffer size the function is told.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "GetPrivateProfileStringW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
		public static extern int GetPrivateProfileString([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpApplicationName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpKeyName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpDefault, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpReturnedString, int nSize, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);
	}
}
