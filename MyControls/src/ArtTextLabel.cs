using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyControls
{
    public enum ArtTextStyle
    {
        None,
        Shadow
    }

    /// <summary>
    /// Label whose text, in ArtTextStyle.Shadow, casts a shadow in BorderColor one pixel down and
    /// right.
    /// </summary>
    public class ArtTextLabel : Label
    {
        private ArtTextStyle artTextStyle = ArtTextStyle.None;
        private Color borderColor = Color.DarkGray;

        [Description("艺术字样式")]
        public ArtTextStyle ArtTextStyle
        {
            get { return artTextStyle; }
            set { artTextStyle = value; Invalidate(); }
        }

        [Description("阴影颜色")]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (artTextStyle != ArtTextStyle.Shadow)
            {
                base.OnPaint(e);
                return;
            }
            Rectangle shadow = ClientRectangle;
            shadow.Offset(1, 1);
            TextRenderer.DrawText(e.Graphics, Text, Font, shadow, borderColor, TextFormatFlags.Left);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.Left);
        }
    }
}
