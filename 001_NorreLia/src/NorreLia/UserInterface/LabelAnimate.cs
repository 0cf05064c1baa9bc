/*
 * Scrolls an auto-sized Label upward inside a Panel one pixel per timer tick and wraps it back
 * below the bottom edge once it has fully left the top. Hovering the label stops the timer and
 * leaving it restarts it. Text and Font pass through to the label. Both fields stay null until
 * create_label and create_timer run, so those must be called before the properties, painting or
 * ticks use them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    ///////////////////////////////////////////////////////////////
    #region CLASS LabelAnimate
    ///////////////////////////////////////////////////////////////

    public class LabelAnimate : Panel
    {
        ///////////////////////////////////////////////////////////
        #region VARIABLES

        Label label = null;
        Timer timer = null;

        #endregion
        ///////////////////////////////////////////////////////////
        #region METHODS

        void create_label()
        {
            // Hover and leave are wired on the label itself, so moving over empty panel area does
            // not pause the scroll.
            label = new Label();
            if (true)
            {
                label.AutoSize = true;
                Controls.Add(label);

                if (true)
                {
                    label.MouseHover += new EventHandler(label_hover);
                    label.MouseLeave += new EventHandler(label_leave);
                }
            }
        }

        void create_timer()
        {
            // Interval is never set, so ticks use the Timer default.
            timer = new Timer();
            if (true)
            {
                timer.Enabled = true;
                timer.Tick += new EventHandler(Timer_Tick);
            }
        }

        void Timer_Tick(object sender, EventArgs e)
        {
            if (true)
            {
                // Bottom is Top plus height, so a label 30 high wraps only once Top reaches -30
                // and the last line is out of view.
                if (label.Bottom <= 0)
                {
                    roloLabel();
                    return;
                }

                label.Top--;
            }
        }

        void label_leave(object sender, EventArgs e)
        {
            timer.Enabled = true;
        }

        void label_hover(object sender, EventArgs e)
        {
            timer.Enabled = false;
        }

        #endregion
        ///////////////////////////////////////////////////////////
        #region PROPERTIES

        public string Text
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public new System.Drawing.Font Font
        {
            get { return base.Font; }
            set 
            { 
                base.Font = value;
                // Copies the font the panel now holds rather than value.
                label.Font = base.Font;
            }
        }

        #endregion
        ///////////////////////////////////////////////////////////
        #region SUBORDINATE METHODS

        void roloLabel()
        {
            label.Visible = false;
            // Top equal to the panel height puts the label just below the visible area, so it
            // scrolls back in from the bottom.
            label.Top = Height;
            label.Visible = true;
        }

        #endregion

        ///////////////////////////////////////////////////////////
        #region EVENT OVERRIDES
        
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A height of 0 leaves height unlimited, so capping only the width makes the
            // auto-sized label wrap long text into more lines.
            label.MaximumSize = new Size(Width, 0);
        }

        #endregion
    }

    #endregion
}
