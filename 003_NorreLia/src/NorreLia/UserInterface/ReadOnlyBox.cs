/*
 * Text box for display only. The constructor makes it read-only, unbound, skipped by Tab and
 * nullable. Each of those settings, plus TabIndex, is redeclared with new so that its setter is
 * private (ReadOnly's is protected internal) and the designer neither lists nor serializes it. The
 * hiding works only through a ReadOnlyBox reference; code holding the object as its base type
 * still reaches the inherited setters.
 */
using System.ComponentModel;
using System.Numerics;
using System.Windows.Forms;
using NorreLia.Data;

namespace NorreLia.UserInterface
{
    public class ReadOnlyBox : TextBox
    {
        public ReadOnlyBox()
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

            // Left protected internal, unlike the other setters, so a derived box such as
            // ReadOnlyVirtualBox can turn read-only off.
            protected internal set
            {
                base.ReadOnly = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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
