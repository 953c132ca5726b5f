using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// Flat button filled with a gradient from BaseColor down to BaseColorEnd inside a BorderColor
    /// border, its corners rounded for RoundStyle.All, and its Image drawn at ImageWidth x
    /// ImageHeight above the text.
    /// </summary>
    public class MyFlatButton : Button
    {
        public enum RoundStyle
        {
            None,
            All
        }

        private Color baseColor = Color.FromArgb(10, 66, 204, 255);
        private Color baseColorEnd = Color.LightSteelBlue;
        private Color borderColor = Color.FromArgb(119, 162, 199);
        private int imageWidth = 16;
        private int imageHeight = 16;
        private RoundStyle roundStyl = RoundStyle.None;

        public MyFlatButton()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        [Description("渐变起始颜色")]
        public Color BaseColor
        {
            get { return baseColor; }
            set { baseColor = value; Invalidate(); }
        }

        [Description("渐变结束颜色")]
        public Color BaseColorEnd
        {
            get { return baseColorEnd; }
            set { baseColorEnd = value; Invalidate(); }
        }

        [Description("边框颜色")]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        [Description("图片宽度")]
        public int ImageWidth
        {
            get { return imageWidth; }
            set { imageWidth = value; Invalidate(); }
        }

        [Description("图片高度")]
        public int ImageHeight
        {
            get { return imageHeight; }
            set { imageHeight = value; Invalidate(); }
        }

        [Description("圆角样式")]
        public RoundStyle RoundStyl
        {
            get { return roundStyl; }
            set { roundStyl = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            OnPaintBackground(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath path = MyColorPanel.RoundedPath(rect, roundStyl == RoundStyle.All ? 4 : 0))
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), baseColor, baseColorEnd, LinearGradientMode.Vertical))
            using (Pen pen = new Pen(borderColor))
            {
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }
            Rectangle textRect = ClientRectangle;
            if (Image != null)
            {
                int textHeight = TextRenderer.MeasureText(Text, Font).Height;
                Rectangle imageRect = new Rectangle((Width - imageWidth) / 2, (Height - imageHeight - textHeight) / 2, imageWidth, imageHeight);
                textRect = new Rectangle(0, imageRect.Bottom, Width, textHeight);
                g.DrawImage(Image, imageRect);
            }
            TextRenderer.DrawText(g, Text, Font, textRect, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
