/*
 * Stores a form's location and size in application settings and restores them later. Both methods
 * take the same two setting names, and those settings must hold a Point and a Size for the casts
 * on load to work. A stored location is reused only when it overlaps some screen's working area.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;

namespace ALVIMEX
{
    public class WinformHelper
    {
        public static void SaveWindowState(ApplicationSettingsBase properties, string windowLocation, string windowSize, Form form)
        {
            properties[windowLocation] = form.WindowState == FormWindowState.Normal ? form.Location : form.RestoreBounds.Location;

            // When the form is not in normal state, save its restored size
            if (form.WindowState == FormWindowState.Normal)
            {
                properties[windowSize] = form.Size;
            }
            else
            {
                properties[windowSize] = form.RestoreBounds.Size;
            }

            //Save form window positions
            properties.Save();
        }
        public static void LoadWindowState(ApplicationSettingsBase properties, string windowLocation, string windowSize, Form form)
        {
            Point location = (Point)properties[windowLocation];
            Size size = (Size)properties[windowSize];

            Rectangle rect = new Rectangle(location, size);
            // A location of (0,0) counts as empty and is treated as never saved. The rectangle
            // check keeps a window from reopening on a monitor that is no longer attached.
            if (!location.IsEmpty && IsVisibleOnAnyScreen(rect))
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = location;
            }
            else
            {
                form.StartPosition = FormStartPosition.WindowsDefaultLocation;
            }
            if (!size.IsEmpty)
            {
                form.Size = size;
            }
        }
        private static bool IsVisibleOnAnyScreen(Rectangle rect)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.IntersectsWith(rect))
                {
                    return true;
                }
            }
            return false;
        }
    }
   
}
