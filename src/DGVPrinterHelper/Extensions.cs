using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace DGVPrinterHelper
{
    public static class Extensions
    {
        /// <summary>
        /// Draws any Imbedded Images on the Print Page Canvas
        /// </summary>
        /// <typeparam name="T">Class</typeparam>
        /// <param name="list">List of Image Contained within Drawables List</param>
        /// <param name="g">Graphics</param>
        /// <param name="pagewidth"> Paper Width in Pixels</param>
        /// <param name="pageheight">Paper Height in Pixels</param>
        /// <param name="margins">Margins</param>
        public static void DrawImbeddedImage<T>(this IEnumerable<T> list, System.Drawing.Graphics g, int pagewidth, int pageheight, Margins margins)
        {
            // A null list throws here.
            foreach (T cn in list)
            {
                // Items that are not ImbeddedImage, including null entries, are skipped, so a
                // mixed list is allowed.
                if (cn is DGVPrinter.ImbeddedImage)
                {
                    DGVPrinter.ImbeddedImage prnt = (DGVPrinter.ImbeddedImage)Convert.ChangeType(cn, typeof(DGVPrinter.ImbeddedImage));
                    // The image is drawn at its own pixel size with no scaling; only its
                    // upper-left corner comes from the page size and margins.
                    g.DrawImage(prnt.theImage, new System.Drawing.Rectangle(prnt.upperleft(pagewidth, pageheight, margins), new System.Drawing.Size(prnt.theImage.Width, prnt.theImage.Height)));

                }
            }
        }

    }
}
