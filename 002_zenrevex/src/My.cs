/*
 * The "My" members that zenrevex's code reads, in their plainest form (what a VB project's My
 * namespace and its resource file would hold): the application object whose Info gives the
 * version shown in InformationForm, and the white thumbnail used for an object that has no catalog.
 */
using System.Drawing;
using Microsoft.VisualBasic.ApplicationServices;

namespace zenrevex.My
{
    internal static class MyProject
    {
        internal static readonly ApplicationBase Application = new ApplicationBase();
    }
}

namespace zenrevex.My.Resources
{
    internal static class Resources
    {
        /// <summary>Vignette blanche 60 x 60 (la taille d'export des vignettes), une nouvelle image à chaque lecture.</summary>
        internal static Bitmap VIG_WHITE
        {
            get
            {
                Bitmap image = new Bitmap(60, 60);
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    graphics.Clear(Color.White);
                }
                return image;
            }
        }
    }
}
