/*
 * Hosts an auto-sized Label in a Panel, passing Text and Font through and capping the label width
 * at the panel width on every paint so long text wraps. theLabel stays null until create_theLabel
 * runs. LabelFixed adds no members; LabelNone sets BorderStyle to None.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    /// <summary>A general label class.</summary>
    public abstract class LabelFixdOrNone : Panel
    {
        #region VARIABLES

        Label theLabel = null;

        #endregion

        #region CREATE METHODS

        void create_theLabel()
        {
            theLabel = new Label();
            if (true)
            {
                theLabel.AutoSize = true;
                Controls.Add(theLabel);
            }
        }

        #endregion

        #region PROPERTIES

        public string Text
        {
            get { return theLabel.Text; }
            set { theLabel.Text = value; }
        }

        public new System.Drawing.Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                // The label takes the panel's font after the base assignment, so both report the
                // same Font.
                theLabel.Font = base.Font;
            }
        }

        #endregion

        #region EVENT OVERRIDES

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Height 0 means no height limit, so only the width is capped.
            theLabel.MaximumSize = new Size(Width, 0);
        }

        #endregion
    }

    /// <summary>A label class fixed with a border.</summary>
    public class LabelFixed : LabelFixdOrNone
    {
    }

    /// <summary>A declared no border class.</summary>
    public class LabelNone : LabelFixdOrNone
    {
        public LabelNone()
        {
            base.BorderStyle = BorderStyle.None;
        }
    }
}
