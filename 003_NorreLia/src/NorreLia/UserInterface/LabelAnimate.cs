/*
 * A panel that scrolls its text upward like a ticker. A timer moves an inner auto-sized label up
 * one pixel per tick, and once the label's bottom edge passes the panel's top it is put back just
 * below the bottom edge. Hovering the label stops the timer and leaving restarts it.
 */
using System.Drawing;
using System.Windows.Forms;
using NorreLia.Mathematics;

namespace NorreLia.UserInterface
{
    public class LabelAnimate : Panel
    {
        Label Label;

        Timer Timer;
        public LabelAnimate()
        {
           labelConfig();
           timerConfig();
        }

        private void labelConfig() 
        {
            Label = new Label();
            Label.AutoSize = true;
            Controls.Add(Label);
            Label.MouseHover += Label_MouseHover;
            Label.MouseLeave += Label_MouseLeave;
        }

        private void resetLabelPosition() 
        {
            Label.Visible = false;
            Label.Top = this.Height;
            Label.Visible = true;
        }

        private void timerConfig() {
            Timer = new Timer();
            // Interval keeps the Timer default of 100 ms, so the text moves about ten pixels a
            // second.
            Timer.Enabled = true; 
            Timer.Tick += Animate;
        }


        private void Animate(object sender, System.EventArgs e)
        {
            if (Label.Bottom > 0)
                Label.Top -= 1;
            else resetLabelPosition();
        }

        private void Label_MouseHover(object sender, System.EventArgs e)
        {
            Timer.Enabled = false;
        }

        private void Label_MouseLeave(object sender, System.EventArgs e)
        {
            Timer.Enabled = true;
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
            // Caps the label width at the panel's width with no height limit, so auto-size wraps
            // long text onto several lines.
            Label.MaximumSize = new Size(Width, 0);
        }
    }
}
