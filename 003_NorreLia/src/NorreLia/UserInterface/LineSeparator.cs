/*
 * Draws a two-pixel horizontal divider: a dark gray line on the top row and a white line on the
 * second, each across the full width.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
     public class LineSeparator : UserControl
    {
        public LineSeparator()
        {
            // The new properties only return constants, so the constructor copies them onto the
            // base control, where layout reads them: height fixed at 2, width up to 2000, anchored
            // left, right and bottom.
            base.MaximumSize = MaximumSize;
            base.MinimumSize = MinimumSize;
            base.Anchor = Anchor;
        }

        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Size MaximumSize => new Size(2000, 2);

        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Size MinimumSize => new Size(0, 2);

        /// <summary>
        /// Unlike size and anchor, these are not copied to the base control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ReadOnly(true)]
        public new bool TabStop => false;

        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int TabIndex => -1;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ReadOnly(true)]
        public new AnchorStyles Anchor => AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics G = e.Graphics;
            G.DrawLine(Pens.DarkGray, new Point(0, 0), new Point(Width, 0));
            G.DrawLine(Pens.White, new Point(0, 1), new Point(Width, 1));
        }
    }
}
