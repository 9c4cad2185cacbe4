// 替身：代替 DevComponents.DotNetBar 界面库（包仓库没有提供）。
// 只有 MultiLanguage 和 FrmPrinterSettings 用到的成员：PanelEx 按 Style 绘制文字；
// 菜单项（BaseItem 等）不绘制，每项用 PerformClick() 触发单击事件。
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eColorSchemePart { None, PanelBackground, PanelBackground2, PanelBorder }

    public class ItemStyleColor
    {
        public byte Alpha { get; set; } = 255;
        public eColorSchemePart ColorSchemePart { get; set; }
        public Color Color { get; set; } = Color.Empty;
    }

    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; } = StringAlignment.Near;
        public ItemStyleColor BackColor1 { get; } = new ItemStyleColor();
        public ItemStyleColor BackColor2 { get; } = new ItemStyleColor();
        public ItemStyleColor BorderColor { get; } = new ItemStyleColor();
        public ItemStyleColor ForeColor { get; } = new ItemStyleColor();
        public int GradientAngle { get; set; }
    }

    /// <summary>按 Style.Alignment 用自身字体和 Style.ForeColor.Color 绘制 Text 的面板</summary>
    public class PanelEx : Panel
    {
        public Color CanvasColor { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();

        public PanelEx()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>
        /// Only the text is painted here. The back colours, border colour and gradient angle kept
        /// in Style are never drawn, unlike DotNetBar's PanelEx, which paints its background and
        /// border from them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color color = Style.ForeColor.Color.IsEmpty ? ForeColor : Style.ForeColor.Color;
            using (var brush = new SolidBrush(color))
            using (var format = new StringFormat { Alignment = Style.Alignment, LineAlignment = StringAlignment.Center })
            {
                e.Graphics.DrawString(Text, Font, brush, ClientRectangle, format);
            }
        }
    }

    /// <summary>子项集合：加入的项记下父项和所在的控件</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly BaseItem parentItem;
        private readonly Control ownerControl;

        internal SubItemsCollection(BaseItem parentItem, Control ownerControl)
        {
            this.parentItem = parentItem;
            this.ownerControl = ownerControl;
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            item.Parent = parentItem;
            item.OwnerControl = ownerControl;
            base.InsertItem(index, item);
        }
    }

    public class BaseItem
    {
        public BaseItem()
        {
            SubItems = new SubItemsCollection(this, null);
        }

        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public string Tooltip { get; set; } = "";
        public bool Enabled { get; set; } = true;
        public SubItemsCollection SubItems { get; }
        public BaseItem Parent { get; internal set; }
        internal Control OwnerControl { get; set; }

        public event EventHandler Click;

        /// <summary>返回本项或其父项所加入的 Bar 或 ButtonX</summary>
        public object GetOwner()
        {
            for (BaseItem item = this; item != null; item = item.Parent)
                if (item.OwnerControl != null) return item.OwnerControl;
            return null;
        }

        /// <summary>如同用户单击本项一样触发 Click</summary>
        public void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class PopupItem : BaseItem
    {
    }

    public class ButtonItem : PopupItem
    {
        public ButtonItem()
        {
        }

        public ButtonItem(string name)
        {
            Name = name;
        }
    }

    /// <summary>
    /// This Bar keeps its Items but draws nothing and opens no sub-menu, unlike DotNetBar's Bar,
    /// which shows its items on screen. Its items can only be triggered through PerformClick.
    /// </summary>
    public class Bar : Control
    {
        public Bar()
        {
            Items = new SubItemsCollection(null, this);
        }

        public SubItemsCollection Items { get; }
    }

    public class ButtonX : Button
    {
        public ButtonX()
        {
            SubItems = new SubItemsCollection(null, this);
        }

        public SubItemsCollection SubItems { get; }
    }

    public class ExpandablePanel : Panel
    {
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView
    {
    }

    /// <summary>Items 中放 ComboItem 的组合框</summary>
    public class ComboBoxEx : ComboBox
    {
    }
}

namespace DevComponents.Editors
{
    public class ComboItem
    {
        public string Text { get; set; } = "";

        public override string ToString() => Text;
    }
}
