// Missing part of the DGVPrinterHelper library, written from its callers (Extensions.cs):
// only the imbedded image that DrawImbeddedImage draws on the page.
using System.Drawing;
using System.Drawing.Printing;

namespace DGVPrinterHelper
{
    public class DGVPrinter
    {
        /// <summary>
        /// An image printed on the page at its own size, placed by offsets from the margins.
        /// </summary>
        public class ImbeddedImage
        {
            public Image theImage;
            /// <summary>
            /// Offset in pixels from the left margin.
            /// </summary>
            public int ImageX;
            /// <summary>
            /// Offset in pixels from the top margin.
            /// </summary>
            public int ImageY;

            /// <summary>
            /// Upper-left corner of the image on the page.
            /// </summary>
            public Point upperleft(int pagewidth, int pageheight, Margins margins)
            {
                return new Point(margins.Left + ImageX, margins.Top + ImageY);
            }
        }
    }
}
