/*
 * Checks DrawImbeddedImage on an object array: only ImbeddedImage items are drawn, each placed
 * inside the page margins by its alignment and its ImageX and ImageY offsets.
 */
using System.Drawing;
using System.Drawing.Printing;
using DGVPrinterHelper;
using Xunit;

namespace tests
{
    public class DGVPrinterHelperTests
    {
        [Fact]
        public void Embedded_images_are_drawn_at_their_place_on_the_page_and_other_items_skipped()
        {
            using (var page = new Bitmap(200, 100))
            using (var g = Graphics.FromImage(page))
            using (var logo = new Bitmap(10, 10))
            {
                g.Clear(Color.White);
                using (var kalem = Graphics.FromImage(logo)) kalem.Clear(Color.Red);
                var sag_alt = new DGVPrinter.ImbeddedImage { theImage = logo, ImageAlignment = ContentAlignment.BottomRight, ImageX = -5 };
                var sol_ust = new DGVPrinter.ImbeddedImage { theImage = logo, ImageY = 3 };
                // The string and the null are skipped. sol_ust sits top-left at x = left margin 20
                // and y = top margin 10 + ImageY 3 = 13, so red covers 20..29 by 13..22. sag_alt
                // is at x = 200 - 30 - 10 + ImageX (-5) = 155 and y = 100 - 15 - 10 = 75, so red
                // covers 155..164 by 75..84.
                new object[] { "metin", sag_alt, null, sol_ust }.DrawImbeddedImage(g, 200, 100, new Margins(20, 30, 10, 15));
                Assert.Equal(Color.Red.ToArgb(), page.GetPixel(20, 13).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), page.GetPixel(29, 22).ToArgb());
                Assert.Equal(Color.White.ToArgb(), page.GetPixel(20, 12).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), page.GetPixel(155, 75).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), page.GetPixel(164, 84).ToArgb());
                Assert.Equal(Color.White.ToArgb(), page.GetPixel(165, 84).ToArgb());
            }
        }
    }
}
