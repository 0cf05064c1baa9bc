/*
 * A panel that shows its Text through an inner auto-sized label, with Text and Font forwarded to
 * that label. The two subclasses differ only in the border style their constructors set: a single
 * fixed line or none.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public abstract class LabelFixdOrNone : Panel
    {
        Label Label;

        public LabelFixdOrNone()
        {
            labelConfig();
        }

        private void labelConfig()
        {
            Label = new Label();
            Label.AutoSize = true;
            Controls.Add(Label);
        }

        public new string Text
        {
            get { return Label.Text; }
            set { Label.Text = value; }
        }
        public new Font Font
        {
            get => base.Font;
            set
            {
                base.Font = value;
                Label.Font = base.Font;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A zero height in MaximumSize leaves height free while width is capped at the
            // panel's, so long text wraps.
            Label.MaximumSize = new Size(Width, 0);
        }
    }

    public class LabelFixed : LabelFixdOrNone
    {
        public LabelFixed()
        {
            this.BorderStyle = BorderStyle.FixedSingle;
        }
    }

    public class LabelNone : LabelFixdOrNone
    {
        public LabelNone()
        {
            this.BorderStyle = BorderStyle.None;
        }
    }
}
