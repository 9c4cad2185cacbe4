/*
 * Drives MovableController with synthetic mouse events. Raise calls Control's protected
 * OnMouseDown, OnMouseMove or OnMouseUp by reflection with a left-button MouseEventArgs, and Drag
 * chains the three. One test traces moves and edge resizes on a 100×80 panel and checks that
 * Detach stops them. The other checks which property values are refused.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class MovableControllerTests
{
    static void Raise(Control control, string what, int x, int y)
    {
        typeof(Control).GetMethod("On" + what, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
            .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
    }

    /// <summary>在控件坐标 (x0, y0) 按下鼠标，移到 (x1, y1) 后松开</summary>
    static void Drag(Control control, int x0, int y0, int x1, int y1)
    {
        Raise(control, "MouseDown", x0, y0);
        Raise(control, "MouseMove", x1, y1);
        Raise(control, "MouseUp", x1, y1);
    }

    [Fact]
    public void AttachedControlMovesAndResizesWithinTheMinimumUntilDetached()
    {
        var form = new Form { ClientSize = new Size(600, 400) };
        var panel = new Panel { Location = new Point(100, 100), Size = new Size(100, 80) };
        var small = new Button { Size = new Size(10, 10) };
        form.Controls.AddRange(new Control[] { panel, small });
        form.Show();
        var movable = new MovableController.MovableController();
        movable.Attach(panel);
        movable.Attach(small);
        // Attach enlarges the 10×10 button to the 30×30 minimum.
        Assert.Equal(new Size(30, 30), small.Size);

        // Grabbing at (50, 40) is away from every edge, so moving by (10, 5) shifts the panel from
        // (100, 100) to (110, 105).
        Drag(panel, 50, 40, 60, 45);
        Assert.Equal(new Rectangle(110, 105, 100, 80), panel.Bounds);
        // x = 95 on a 100-wide panel is on the right border, so dragging by 25 widens it to 125.
        Drag(panel, 95, 40, 120, 40);
        Assert.Equal(new Rectangle(110, 105, 125, 80), panel.Bounds);
        // Grabbing the left edge and moving 145 would give width 125 − 145 = −20. It is held at
        // 30, and the right edge stays at 235, so x becomes 205.
        Drag(panel, 5, 40, 150, 40);
        Assert.Equal(new Rectangle(205, 105, 30, 80), panel.Bounds);
        // Dragging the top edge down 15 gives y 120 and height 80 − 15 = 65.
        Drag(panel, 15, 5, 15, 20);
        Assert.Equal(new Rectangle(205, 120, 30, 65), panel.Bounds);
        // (28, 63) on a 30×65 panel is the bottom-right corner, so both width and height grow by
        // 20.
        Drag(panel, 28, 63, 48, 83);
        Assert.Equal(new Rectangle(205, 120, 50, 85), panel.Bounds);
        // The bottom edge is pulled up 80 on an 85-high panel, which would leave 5. It is held at
        // 30.
        Drag(panel, 25, 80, 25, 0);
        Assert.Equal(new Rectangle(205, 120, 50, 30), panel.Bounds);

        movable.Detach(panel);
        // Once detached, mouse events no longer move or resize the panel.
        Drag(panel, 25, 15, 45, 25);
        Assert.Equal(new Rectangle(205, 120, 50, 30), panel.Bounds);
        form.Close();
    }

    [Fact]
    public void BorderWidthAndMinimumSizeRefuseWhatTheirRulesRefuse()
    {
        var movable = new MovableController.MovableController();
        // A border width of 0 is refused.
        Assert.Throws<ArgumentOutOfRangeException>(() => movable.ResizingBorderWidth = 0);
        movable.ResizingBorderWidth = 20;
        // With a 20-pixel border, 50 in either dimension is refused and 60×60 is accepted.
        Assert.Throws<ArgumentOutOfRangeException>(() => movable.MinimumSize = new Size(50, 60));
        Assert.Throws<ArgumentOutOfRangeException>(() => movable.MinimumSize = new Size(60, 50));
        movable.MinimumSize = new Size(60, 60);
        Assert.Equal(new Size(60, 60), movable.MinimumSize);
        Assert.Throws<ArgumentNullException>(() => movable.Attach(null));
    }
}
