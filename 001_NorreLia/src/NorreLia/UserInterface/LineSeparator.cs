/*
 * Draws a two-pixel etched horizontal rule by painting a dark gray line over a white one.
 * Designer-facing properties are redeclared with fixed values and no setters, and they are marked
 * read-only and kept out of designer serialization.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class LineSeparator : UserControl
    {
        #region Propriedades disponiveis para o designer
        /// <summary>
        /// These getters return constants and write nothing to the base control, so the values that
        /// layout uses stay as the base class holds them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ReadOnly(true)]
        public System.Drawing.Size MaximumSize { get { return new System.Drawing.Size(2000, 2); } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ReadOnly(true)]
        public System.Drawing.Size MinimumSize { get { return new System.Drawing.Size(0, 2); } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ReadOnly(true)]
        public bool TabStop { get { return false; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ReadOnly(true)]
        public int TabIndex { get { return -1; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ReadOnly(true)]
        public AnchorStyles Anchor { get { return (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right); } }
        #endregion

        /// <summary>
        /// The base paint raises the Paint event first, so the two lines are drawn over anything
        /// its handlers paint. The dark gray line at y=0 and the white line at y=1 fill the
        /// two-pixel height that MinimumSize and MaximumSize report.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            System.Drawing.Graphics graph = e.Graphics;

            graph.DrawLine(System.Drawing.Pens.DarkGray, new System.Drawing.Point(0, 0), new System.Drawing.Point(Width, 0));
            graph.DrawLine(System.Drawing.Pens.White, new System.Drawing.Point(0, 1), new System.Drawing.Point(Width, 1));
        }
    }
}
