/*
 * UCBase subclass that inherits the fixed size and placement and adds only a component container,
 * which InitializeComponent creates and Dispose releases.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorreLia.Data;
using NorreLia.UserInterface.Miscellaneous;
using System.Runtime.CompilerServices;


namespace NorreLia.UserInterface.Miscellaneous
{
    public class UCWall : UCBase
    {
        private System.ComponentModel.IContainer components = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UCWall() {
            InitializeComponent();
        }

        #region Component Designer generated code
        #pragma warning disable 1591
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true, that is on explicit disposal
            // and not from a finalizer, before the base releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #pragma warning restore 1591
        #endregion
    }

}
