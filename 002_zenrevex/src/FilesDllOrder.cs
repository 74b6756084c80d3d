/*
 * Keeps ivexhi.dll listed after zenrevex.dll in the Plugins section of Space.ini. DetectDllFile
 * finds each entry's line position. When ivexhi.dll comes first, it rewrites that key, destroys
 * the session's call-parameters window and launches InSitu.exe.
 */
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

namespace zenrevex
{
	public class FilesDllOrder
	{
		[DebuggerNonUserCode]
		public FilesDllOrder()
		{
			
		}
		public static object INIWrite(string INIPath, string SectionName, string KeyName, string DefaultValue)
		{
			TTvigdev_Module1.WritePrivateProfileString(ref SectionName, ref KeyName, ref DefaultValue, ref INIPath);
			return true;
		}
		/// <summary>
		/// A null value makes WritePrivateProfileString delete the key, and a null KeyName deletes
		/// the whole section.
		/// </summary>
		public static object INIDel(string INIPath, string SectionName, string KeyName = null)
		{
			string lpString = null;
			TTvigdev_Module1.WritePrivateProfileString(ref SectionName, ref KeyName, ref lpString, ref INIPath);
			return true;
		}
		public static bool DetectDllFile(int iSessionId, object oAppli)
		{
   int             windowHandle;
   string          line;
   int             plugZenrevex;
   int             plugIvexhi;
   bool[]          array;
   object[]        callArgs;

  plugZenrevex        = 0;
  plugIvexhi        = 0;

  StreamReader reader = File.OpenText(TTvigdev_Module1.GsAppPath + "\\Space.ini");

  // The first line is never compared. The counter holds how many later lines come before an exact,
  // case-sensitive "ivexhi.dll=" line, or all of them if there is none.
  line = reader.ReadLine();
  while (line != null)
  {

    line = reader.ReadLine();

    if (Operators.CompareString(line, "ivexhi.dll=", false) == 0)
    {

      break;
    }

    plugIvexhi = checked(plugIvexhi + 1);
  }

  reader.Close();
  reader = File.OpenText(TTvigdev_Module1.GsAppPath + "\\Space.ini");

  line = reader.ReadLine();
  while (line != null)
  {

    line = reader.ReadLine();

    if (Operators.CompareString(line, "zenrevex.dll=", false) == 0)
    {

      break;
    }

    plugZenrevex = checked(plugZenrevex + 1);
  }

  reader.Close();

  // For example, ivexhi at 3 and zenrevex at 5 triggers the move. If both entries are missing, the
  // counts are equal and nothing happens.
  if (plugZenrevex > plugIvexhi)
  {

				INIDel(TTvigdev_Module1.GsAppPath + "\\Space.ini", "Plugins", "ivexhi.dll");
				// Because the key was just deleted, writing it again adds it at the end of the
				// section.
				INIWrite(TTvigdev_Module1.GsAppPath + "\\Space.ini", "Plugins", "ivexhi.dll", "");

				callArgs = new object[]
				{
					iSessionId
				};
				// True asks late binding to copy a changed by-reference argument back into
				// callArgs.
				array = new bool[1];
				array[0] = true;
				object callParamsWindow = NewLateBinding.LateGet(oAppli, null, "GetCallParamsWindow", callArgs, null, null, array);

    if (array[0])
    {

	    iSessionId = (int)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(callArgs[0]), typeof(int));
    }

				windowHandle = Conversions.ToInteger(callParamsWindow);

				TTvigdev_Module1.GbOk = TTvigdev_Module1.DestroyWindow(windowHandle);

				// Waits up to 500 milliseconds for InSitu.exe. The method returns true on every
				// path.
				Interaction.Shell(TTvigdev_Module1.GsAppPath + "\\InSitu.exe", AppWinStyle.NormalFocus, true, 500);
  }
		return true;
	}
	}
}
