/*
 * Code side of the wall drafting panel whose controls the designer part builds; when OnReady runs,
 * it fills the three scale combo boxes from the shared scale list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NorreLia.Data;
using System.Runtime.CompilerServices;

namespace NorreLia.UserInterface.Miscellaneous
{
    public partial class UCWallDrafting : UCBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UCWallDrafting()
        {
            InitializeComponent();

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnReady()
        {
            base.OnReady();

            cmb_sec_scale.Values.AddRange(Assistant.ScaleList);
            cmb_spandrel_scale.Values.AddRange(Assistant.ScaleList);
            cmb_elev_scale.Values.AddRange(Assistant.ScaleList);

            // Keeps free entry, so a scale missing from Assistant.ScaleList can still be typed
            // into any of the three boxes.
            cmb_sec_scale.OnlyFromList = false;
            cmb_spandrel_scale.OnlyFromList = false;
            cmb_elev_scale.OnlyFromList = false;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnRun() { base.OnRun(); }


    }
}
