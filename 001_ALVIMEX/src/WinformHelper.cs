/*
 * Saves and restores a form's location and size through two named entries of an
 * ApplicationSettingsBase; the same entry names must be passed to both methods. Loading applies a
 * saved location only when it overlaps some screen.
 */
using System.Configuration;
using System.Windows.Forms;
using System.Drawing;

namespace ALVIMEX
{
    public class WinformHelper
    {
        /// <summary>
        /// Store windows sates according to its ApplicationSettingsBase object and his form window
        /// </summary>
        /// <param name="properties"></param>
        /// <param name="windowLocation"></param>
        /// <param name="windowSize"></param>
        /// <param name="form"></param>

        public static void SaveWindowState(ApplicationSettingsBase properties, string windowLocation, string windowSize, Form form)
        {
            properties[windowLocation] = form.WindowState == FormWindowState.Normal ? form.Location : form.RestoreBounds.Location;
            // A maximized or minimized form's Size and Location are not its normal ones, so
            // RestoreBounds is stored instead.
            if (form.WindowState == FormWindowState.Normal)
                properties[windowSize] = form.Size;
            else
                properties[windowSize] = form.RestoreBounds.Size;

            properties.Save();
        }
        /// <summary>
        /// Load windows sates according to its ApplicationSettingsBase object and his form window
        /// </summary>
        /// <param name="properties"></param>
        /// <param name="windowLocation"></param>
        /// <param name="windowSize"></param>
        /// <param name="form"></param>
        public static void LoadWindowState(ApplicationSettingsBase properties, string windowLocation, string windowSize, Form form)
        {
            // These unboxing casts throw when an entry is missing or holds another type.
            var location = (Point)properties[windowLocation];
            var size = (Size)properties[windowSize];
            var rect = new Rectangle(location, size);
            // An empty Point is 0,0, so a window saved exactly there also gets the default
            // position. Example: location -2000,100 with size 800x600 on a single 1920x1080 screen
            // misses every working area and falls back too.
            if (!location.IsEmpty && IsVisibleOnAnyScreen(rect))
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = location;
            }
            else
                form.StartPosition = FormStartPosition.WindowsDefaultLocation;

            if (!size.IsEmpty)
                form.Size = size;

        }
        /// <summary>
        /// Check if the  windows is visible
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        static bool IsVisibleOnAnyScreen(Rectangle rect)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.IntersectsWith(rect))
                    return true;
            }

            return false;
        }
    }
}
