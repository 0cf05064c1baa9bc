/*
 * DoubleBox variant fixed for display. The constructor sets it read-only, unbound, out of the Tab
 * order and nullable. The redeclared properties make those values, plus TabIndex, settable only
 * inside this class and invisible to the designer. Because the members use new rather than
 * override, a reference typed as DoubleBox still reads and writes the inherited properties.
 */
using NorreLia.Data;
using System.ComponentModel;

namespace NorreLia.UserInterface
{
    public class ReadOnlyDoubleBox : DoubleBox
    {
        public ReadOnlyDoubleBox()
        {
            ReadOnly = true;
            Bind = false;
            TabStop = false;
            AllowNull = true;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }

            // Private, unlike the protected internal setter in ReadOnlyBox, so a class derived
            // from this one cannot make the box editable through this property.
            private set
            {
                base.ReadOnly = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool Bind
        {
            get
            {
                return base.Bind;
            }
            private set
            {
                base.Bind = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new bool TabStop
        {
            get
            {
                return base.TabStop;
            }
            private set
            {
                base.TabStop = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new int TabIndex
        {
            get
            {
                return base.TabIndex;
            }
            private set
            {
                base.TabIndex = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool AllowNull
        {
            get
            {
                return base.AllowNull;
            }
            private set
            {
                base.AllowNull = value;
            }
        }
    }
}
