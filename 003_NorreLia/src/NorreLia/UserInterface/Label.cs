/*
 * A label that does not take keyboard focus. The constructor clears TabStop, and TabStop and
 * TabIndex are hidden from the designer with private setters, so forms cannot change them through
 * this type.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class Label : System.Windows.Forms.Label
    {
        public Label()
        {
            TabStop = false;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new bool TabStop { get => base.TabStop; private set => base.TabStop = value; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new int TabIndex { get => base.TabIndex; private set => base.TabIndex = value; }
    }
}
