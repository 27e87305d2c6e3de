// Holds the one resource that frmAbout reads. The dog art is not part of the source:
// Dog_icon72x72.png beside this file is a blank 72x72 placeholder, embedded in the assembly.
using System.Drawing;

namespace XBeeApp2.Properties
{
    internal class Resources
    {
        internal static Bitmap Dog_icon72x72
        {
            get { return new Bitmap(typeof(Resources), "Dog_icon72x72.png"); }
        }
    }
}
