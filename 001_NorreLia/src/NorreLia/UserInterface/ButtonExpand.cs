/*
 * Toggles its parent form between a normal and a larger size by a set number of pixels on each
 * click, either in width or in height. A click flips Value, and the Value setter runs
 * ExpandValueSet, which swaps the label and resizes the form. When MakeParentCentered is on, the
 * form is also shifted by half the change so its center stays where it was. Text, Size and Anchor
 * are hidden from designer serialization and kept fixed by the class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace NorreLia.UserInterface
{
    public class ButtonExpand : ButtonFix
    {
        private ButtonExpandType type;
        /// <summary>
        /// Pixels added to or taken from the form's width or height on each toggle.
        /// </summary>
        private int expand = 100;
        /// <summary>
        /// True while the form is in its enlarged state.
        /// </summary>
        private bool expandValue = false;
        private bool makeParentCentered = true;
        private string expandText = "Expand >>";
        private string shrinkText = "<< Shrink";
        private string expandToolTop = "Expand";
        private string shrinkToolTop = "Shrink";

        [Browsable(false)]
        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string Text { get => base.Text; private set => base.Text = value; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ReadOnly(true)]
        public new Size Size { get => new Size(23, 23); protected set => base.Size = value; }

        [DefaultValue(ButtonExpandType.Horizontal)]
        public ButtonExpandType Type { get => type; set => type = value; }

        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new AnchorStyles Anchor => AnchorStyles.Bottom | AnchorStyles.Right;

        [DefaultValue(100)]
        public int Expand { get => expand; set => expand = value; }

        [DefaultValue(false)]
        [Browsable(false)]
        [ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Value { get => expandValue; set { expandValue = value; ExpandValueSet(expandValue); } }

        [DefaultValue(true)]
        public bool MakeParentCentered { get => makeParentCentered; set => makeParentCentered = value; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Value = !Value;
        }

        /// <summary>
        /// Vertical buttons show the short tooltip wording as their label in place of the arrow
        /// text.
        /// </summary>
        private string GetExpandText() { return type == ButtonExpandType.Horizontal ? expandText : expandToolTop; }

        private string GetShrinkText() { return type == ButtonExpandType.Horizontal ? shrinkText : shrinkToolTop; }

        private void ExpandValueSet(bool v)
        {
            Text = v ? GetShrinkText() : GetExpandText();
            Form form = FindForm();
            // With no host form, only the label changes and nothing is resized.
            if (form == null)
                return;
            // The sign is -1 when expanding and +1 when shrinking. With Expand 100, expanding
            // moves Left by -50 and adds 100 to Width, so the center holds; shrinking reverses
            // both.
            int resizeNumber = v ? -1 : 1;
            if (type == ButtonExpandType.Horizontal)
            {
                if (makeParentCentered)
                {
                    // The form is hidden while it is moved and resized. It is shown again
                    // afterwards on both paths, even when centering is off.
                    form.Visible = false;
                    form.Left = form.Left + resizeNumber * Expand / 2;
                }
                form.Width = form.Width + -resizeNumber * Expand;
                form.Visible = true;
            }
            else if (type == ButtonExpandType.Vertical)
            {
                if (makeParentCentered)
                {
                    form.Visible = false;
                    form.Top = form.Top + resizeNumber * Expand / 2;
                }
                form.Height = form.Height + -resizeNumber * Expand;
                form.Visible = true;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Sets the initial label to the expand wording once the control is created.
            Text = GetExpandText();
        }
    }
}
