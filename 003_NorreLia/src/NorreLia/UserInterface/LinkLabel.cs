/*
 * A link label kept out of the tab order. TabStop is cleared at construction, and both TabStop and
 * TabIndex are hidden from the designer and get private setters on this type.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class LinkLabel : System.Windows.Forms.LinkLabel
    {

        public LinkLabel()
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
