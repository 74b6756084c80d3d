/*
 * Picks fonts for Windows Forms controls. It uses the system menu font when that font is Segoe UI,
 * and a monospace face that is Consolas only on Windows XP or later with ClearType smoothing and
 * the font installed, otherwise Courier New. The static constructor computes the OS check once,
 * and font presence goes through a static cache, so each name scans the installed families at most
 * once per process. SetMonospaceFont keeps the control's current size.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace QWhale.Demo.Common
{
    public static class FontsHelper
    {
        static readonly bool _isWindowsXPOrHigher;
        static readonly Dictionary<string, bool> _fontAvailabilityCache = new Dictionary<string, bool>(2);
        static FontsHelper()
        {
            Version os = Environment.OSVersion.Version;
            int major = os.Major;
            int minor = os.Minor;
            // Version 5.1 counts as XP: 5.1 and 6.0 give true, 5.0 gives false.
            _isWindowsXPOrHigher =
                ((major == 5) && (minor >= 1)) ||
                 (major > 5);
        }

        public static void SetModernFont(Control control)
        {
            if (SystemFonts.MenuFont.FontFamily.Name == "Segoe UI")
            {
                //If Windows Vista or newer, then set the font it's using.
                control.Font = SystemFonts.MenuFont;
            }
        }

        public static void SetMonospaceFont(Control control)
        {
            var font = GetMonospaceFont(control.Font.Size);
            if (font != null)
            {
                control.Font = font;
            }
        }

        public static string MonospaceFontName
        {
            get
            {
                // A FontSmoothingType of 2 is ClearType; with standard smoothing or none, Courier
                // New is used.
                if (_isWindowsXPOrHigher &&
                    (SystemInformation.FontSmoothingType == 2) &&
                    FontIsAvailable("Consolas"))
                {
                    return "Consolas";
                }
                return "Courier New";
            }
        }

        public static Font GetMonospaceFont(float size)
        {
            return GetMonospaceFont(size, FontStyle.Regular);
        }

        public static Font GetMonospaceFont(float size, FontStyle style)
        {
            return new Font(MonospaceFontName, size, style);
        }

        static bool FontIsAvailable(string fontName)
        {
            bool result;
            // Negative results are cached too, in a static dictionary with no locking.
            if (!_fontAvailabilityCache.TryGetValue(fontName, out result))
            {
                result = false;
                foreach (var family in FontFamily.Families)
                {
                    if (family.Name == fontName)
                    {
                        result = true;
                        break;
                    }
                }
                _fontAvailabilityCache[fontName] = result;
            }
            return result;
        }

        public static void AlterControlFontStyle(Control control, FontStyle newStyle)
        {
            control.Font = new Font(control.Font, newStyle);
        }
    }
}
