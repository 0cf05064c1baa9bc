/*
 * Wraps the WinForms LinkLabel so that keyboard tab navigation skips it and its tab settings are
 * hidden from the designer.
 */
using System.ComponentModel;
using System.Windows.Forms;
namespace NorreLia.UserInterface
{
    public partial class LinkLabel : System.Windows.Forms.LinkLabel
    {
        public LinkLabel() : base()
        {
            InitializeComponent();
            TabStop = false;
        }

        /// <summary>
        /// The private setter stops callers and the designer from turning tab stops back on, though
        /// a base-class reference still reaches the base property.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public bool TabStop { get => base.TabStop; private set => base.TabStop = value; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public int TabIndex { get => base.TabIndex; private set => base.TabIndex = value; }
    }
}
