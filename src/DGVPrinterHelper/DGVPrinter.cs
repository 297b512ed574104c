// Missing part of the DGVPrinterHelper library, written from its callers (Extensions.cs):
// only the imbedded image that DrawImbeddedImage draws on the page.
using System.Drawing;
using System.Drawing.Printing;

namespace DGVPrinterHelper
{
    public class DGVPrinter
    {
        /// <summary>
        /// An image printed on the page at its own size, placed at a corner, edge or the middle of
        /// the area inside the margins, then moved by ImageX and ImageY.
        /// </summary>
        public class ImbeddedImage
        {
            public Image theImage;
            /// <summary>
            /// Where the image stands inside the margins.
            /// </summary>
            public ContentAlignment ImageAlignment = ContentAlignment.TopLeft;
            /// <summary>
            /// Offsets in pixels from that place.
            /// </summary>
            public int ImageX;
            public int ImageY;

            /// <summary>
            /// Upper-left corner of the image on the page.
            /// </summary>
            public Point upperleft(int pagewidth, int pageheight, Margins margins)
            {
                int x = margins.Left, y = margins.Top;
                int freex = pagewidth - margins.Left - margins.Right - theImage.Width;
                int freey = pageheight - margins.Top - margins.Bottom - theImage.Height;
                if ((ImageAlignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) x += freex / 2;
                if ((ImageAlignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) x += freex;
                if ((ImageAlignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) y += freey / 2;
                if ((ImageAlignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) y += freey;
                return new Point(x + ImageX, y + ImageY);
            }
        }
    }
}
