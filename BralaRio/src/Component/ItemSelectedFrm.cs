using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.View;

namespace BralaRio.Component
{
    /// <summary>
    /// A drop-down list of items, each shown by its ToString(), one row of ItemHeight each. A click
    /// on a row selects its item and raises ItemClickHandler with the item as sender; with
    /// HideAfterClickItem the list then hides.
    /// </summary>
    public class ItemSelectedFrm : GuiMain
    {
        private readonly List<object> items = new List<object>();
        private int overIndex = -1;
        private int itemHeight = 30;

        public event EventHandler ItemClickHandler;

        public ItemSelectedFrm()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        public object SelectedItem { get; private set; }
        public bool HideAfterClickItem { get; set; } = true;
        public bool IsKeepSelectedBackColor { get; set; } = true;
        public Color ItemForeColor { get; set; } = Color.FromArgb(51, 51, 51);
        public Color ItemOverColor { get; set; } = Color.FromArgb(209, 237, 249);
        public Color ItemOverForeColor { get; set; } = Color.FromArgb(51, 51, 51);
        public Font ItemFont { get; set; } = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        public int LeftPadding { get; set; } = 10;
        public ContentAlignment TxtAlign { get; set; } = ContentAlignment.MiddleLeft;

        public int ItemHeight
        {
            get { return itemHeight; }
            set { itemHeight = Math.Max(value, 1); FitHeight(); }
        }

        /// <summary>Adds the items (after clearing the list when clear is true); the list grows to show them all.</summary>
        public void AddItems(List<object> newItems, bool clear)
        {
            if (clear)
                items.Clear();
            items.AddRange(newItems);
            FitHeight();
        }

        public void ClearItems()
        {
            items.Clear();
            SelectedItem = null;
            FitHeight();
        }

        /// <summary>Selects the item without raising ItemClickHandler.</summary>
        public void SetSelectedItem(object item)
        {
            SelectedItem = item;
            Invalidate();
        }

        /// <summary>Makes the list as wide as its widest item.</summary>
        public void AdjustShowWidth()
        {
            int width = 0;
            foreach (var item in items)
                width = Math.Max(width, TextRenderer.MeasureText(Convert.ToString(item), ItemFont).Width);
            if (width > 0)
                Width = width + LeftPadding * 2 + 20;
        }

        private void FitHeight()
        {
            if (items.Count > 0)
                Height = items.Count * itemHeight;
            Invalidate();
        }

        private int IndexAt(int y)
        {
            int index = y / itemHeight;
            return y >= 0 && index < items.Count ? index : -1;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int index = IndexAt(e.Y);
            if (index != overIndex)
            {
                overIndex = index;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            overIndex = -1;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int index = IndexAt(e.Y);
            if (e.Button != MouseButtons.Left || index < 0)
                return;
            SelectedItem = items[index];
            Invalidate();
            ItemClickHandler?.Invoke(SelectedItem, EventArgs.Empty);
            if (HideAfterClickItem && !IsDisposed)
                Visible = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var flags = AlignFlags(TxtAlign);
            for (int i = 0; i < items.Count; i++)
            {
                var row = new Rectangle(0, i * itemHeight, Width, itemHeight);
                bool over = i == overIndex || (IsKeepSelectedBackColor && items[i] == SelectedItem);
                if (over)
                    using (var b = new SolidBrush(ItemOverColor))
                        e.Graphics.FillRectangle(b, row);
                var text = new Rectangle(row.X + LeftPadding, row.Y, row.Width - LeftPadding * 2, row.Height);
                TextRenderer.DrawText(e.Graphics, Convert.ToString(items[i]), ItemFont, text, over ? ItemOverForeColor : ItemForeColor, flags);
            }
        }

        private static TextFormatFlags AlignFlags(ContentAlignment a)
        {
            var f = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
            if ((a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) f |= TextFormatFlags.HorizontalCenter;
            if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) f |= TextFormatFlags.Right;
            return f;
        }
    }
}
