using System.Drawing;
using System.Windows.Forms;

namespace VelveBex.Controles
{
    /// <summary>
    /// Painel que desenha a sua borda com a cor escolhida.
    /// </summary>
    public class PanelBorder : Panel
    {
        private Color borderColor = Color.Gray;

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, borderColor, ButtonBorderStyle.Solid);
        }
    }
}
