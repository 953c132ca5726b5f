// Stand-in for the VicErp.Forms control library, which no registry serves: a plain window, tab
// control and toolbar with the members the main window FrmFrame uses. The toolbar draws its
// items in order, each its Image above its Text with ItemSpace between them, and a click on an
// item makes it SelectedItem and raises Click.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VicErp.Forms
{
    public class _360Form : Form
    {
        public bool ShowBorder { get; set; }
    }

    public class QQTabControl : TabControl
    {
        public Color BaseColor { get; set; }

        public Color BorderColor { get; set; }

        public Color PageColor { get; set; }
    }

    public class ToolItem
    {
        public Image Image { get; set; }

        public object Tag { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// Where the toolbar shows the item.
        /// </summary>
        public Rectangle Bounds { get; internal set; }
    }

    public class ToolBar : Control
    {
        private readonly List<ToolItem> items = new List<ToolItem>();

        public ToolBar()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public List<ToolItem> Items
        {
            get { return items; }
        }

        public int ItemSpace { get; set; }

        public ToolItem SelectedItem { get; private set; }

        private void Arrange()
        {
            int x = Padding.Left;
            foreach (ToolItem item in items)
            {
                int width = TextRenderer.MeasureText(item.Text, Font).Width;
                if (item.Image != null)
                {
                    width = Math.Max(width, item.Image.Width);
                }
                item.Bounds = new Rectangle(x, 0, width, Height);
                x += width + ItemSpace;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Arrange();
            foreach (ToolItem item in items)
            {
                int top = 4;
                if (item.Image != null)
                {
                    e.Graphics.DrawImage(item.Image, item.Bounds.X + (item.Bounds.Width - item.Image.Width) / 2, top);
                    top += item.Image.Height + 2;
                }
                TextRenderer.DrawText(e.Graphics, item.Text, Font, new Point(item.Bounds.X, top), ForeColor);
            }
        }

        /// <summary>
        /// Click is raised for a click on an item only, from OnMouseClick.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Arrange();
            foreach (ToolItem item in items)
            {
                if (item.Bounds.Contains(e.Location))
                {
                    SelectedItem = item;
                    base.OnClick(e);
                    return;
                }
            }
        }
    }
}
