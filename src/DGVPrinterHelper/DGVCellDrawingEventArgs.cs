using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Xml.Serialization;

namespace DGVPrinterHelper
{
    /// <summary>
    /// Handles all printing on behalf of the cell being drawn. Tells the grid how to format the cell for printing.
    /// </summary>
    public class DGVCellDrawingEventArgs : EventArgs
    {
        /// <summary>
        /// Graphics. Paper Canvas to Draw upon.
        /// </summary>
        public Graphics g;
        /// <summary>
        /// Holds the Current Cell Bounds 
        /// </summary>
        public RectangleF DrawingBounds;
        /// <summary>
        /// Holds the Cell Style of the Current Cell
        /// </summary>
        public DataGridViewCellStyle CellStyle;
        /// <summary>
        /// Current Row Index being drawn
        /// </summary>
        public int row;
        /// <summary>
        /// Current Column Index being drawn
        /// </summary>
        public int column;
        /// <summary>
        /// Flag to Handled CellDrawing Event Externally
        /// </summary>
        public bool Handled;

        /// <summary>
        /// Constructor for DGV CellDrawingEventArgs
        /// </summary>
        /// <param name="g">Graphics Object</param>
        /// <param name="bounds">Boundary Rectangle</param>
        /// <param name="style">Cell Style</param>
        /// <param name="row">Row Index</param>
        /// <param name="column">Column Index</param>
        public DGVCellDrawingEventArgs(Graphics g, RectangleF bounds, DataGridViewCellStyle style, int row, int column)
        {
            this.g = g;
            // A RectangleF is a struct, so later changes to the caller's bounds do not reach it.
            this.DrawingBounds = bounds;
            // Only the reference is stored, so changes made through CellStyle alter the caller's
            // style object.
            this.CellStyle = style;
            // Row and column are stored as passed, with no range check.
            this.row = row;
            this.column = column;
            // Starts false on every new instance; a handler sets it true to mark the cell as drawn
            // externally.
            this.Handled = false;
        }
    }
}
