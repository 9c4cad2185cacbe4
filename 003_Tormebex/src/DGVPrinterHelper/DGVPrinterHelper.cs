using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace DGVPrinterHelper
{
    // Provide custom arguments for the event.
    public delegate void CellOwnerDrawEventHandler(Object sender, DGVCellDrawingEventArgs e);
}
