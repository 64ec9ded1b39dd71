using System.Drawing;

namespace DataLink.Properties
{
    internal static class Resources
    {
        /// <summary>The loading picture of MyOpaqueLayer: a blank 48x48 placeholder.</summary>
        internal static Bitmap loading
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("DataLink.Properties.loading.png")); }
        }
    }
}
