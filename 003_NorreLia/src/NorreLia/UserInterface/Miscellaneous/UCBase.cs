/*
 * Base user control on TreeViewUserControl that places every instance at point (250, 5) with a 515
 * by 445 size. Size and Location are redeclared with private setters and hidden from the designer,
 * and one static UnitManager field is shared by all derived controls.
 */
using System.ComponentModel;
using System.Windows.Forms;
using NorreLia.Data;
using System.Runtime.CompilerServices;

namespace NorreLia.UserInterface.Miscellaneous
{
    public class UCBase : TreeViewUserControl
    {

        public static UnitManager UnManager = null;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UCBase()
        {
            Size = new System.Drawing.Size(515, 445);
            Location = new System.Drawing.Point(250, 5);
        }

        #region UserInterFace

        /// <summary>
        /// The new modifier hides the base property only for references typed as UCBase or a
        /// subclass; code holding a Control-typed reference still reaches the base setter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new System.Drawing.Size Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return base.Size; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { base.Size = value; }
        }

         [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new System.Drawing.Point Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return base.Location; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { base.Location = value; }
        }
        #endregion

        #region Component Designer generated code
        #pragma warning disable 1591

        [MethodImpl(MethodImplOptions.NoInlining)]
        void InitializeComponent()
        {
            SuspendLayout();
            // 
            // UCBase
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            Name = "UCBase";
            Size = new System.Drawing.Size(515, 445);
            ResumeLayout(false);
        }

        #pragma warning restore 1591
        #endregion
    }
}
