/*
 * A Panel that draws a 3D border on one chosen side only, Etched on Top by default, so it serves
 * as a separator line. Setting either property calls Invalidate, so the next paint uses the new
 * value.
 */
using System.Windows.Forms;

namespace VelveBex
{
    /// <summary>
    /// Painel que desenha uma linha 3D em um dos seus lados (separador).
    /// </summary>
    public class LinePanel : Panel
    {
        private Border3DStyle border3DStyle = Border3DStyle.Etched;
        private Border3DSide borderSide = Border3DSide.Top;

        public Border3DStyle Border3DStyle
        {
            get { return border3DStyle; }
            set { border3DStyle = value; Invalidate(); }
        }

        public Border3DSide BorderSide
        {
            get { return borderSide; }
            set { borderSide = value; Invalidate(); }
        }

        /// <summary>
        /// Base painting runs first, then the border is drawn over the whole client rectangle, but
        /// only borderSide gets a line.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, border3DStyle, borderSide);
        }
    }
}
