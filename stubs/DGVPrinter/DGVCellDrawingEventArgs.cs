// 替身：代替 DGVPrinter 库中的 DGVCellDrawingEventArgs（该库无法从包仓库获得），
// 只供 CellOwnerDrawEventHandler 委托使用，没有成员。
using System;

namespace DGVPrinterHelper
{
    public class DGVCellDrawingEventArgs : EventArgs
    {
    }
}
