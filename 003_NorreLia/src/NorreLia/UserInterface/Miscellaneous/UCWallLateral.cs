/*
 * Holds the wall lateral reinforcement options panel. OnReady fills its four bar-size selectors
 * from the "barscat" parameter list. OnRun ties the enabled state of groups of controls to the
 * Automatically and Custom radio buttons and to the crossties checkbox.
 */
namespace NorreLia.UserInterface.Miscellaneous
{
    public partial class UCWallLateral : UCBase
    {
        public UCWallLateral()
        {
            InitializeComponent();
        }
        #region UCBase members

        /// <summary>
        /// User control is now ready to be populated with data and controls bound
        /// </summary>
        public override void OnReady()
        {
            base.OnReady();

            // Clearing first keeps a repeated OnReady call from appending the catalogue a second
            // time.
            cmb_wall_kham_size.Values.Clear();
            cmb_kham_size_nb_zone.Values.Clear();
            chl_wall_khamsize.Values.Clear();
            chl_horizontal_bars.Values.Clear();

            // All four selectors get the same bar catalogue, read from Parameters once for each.
            cmb_wall_kham_size.Values.AddRange((Parameters["barscat"] as Values).ToArray());
            cmb_kham_size_nb_zone.Values.AddRange((Parameters["barscat"] as Values).ToArray());
            chl_wall_khamsize.Values.AddRange((Parameters["barscat"] as Values).ToArray());
            chl_horizontal_bars.Values.AddRange((Parameters["barscat"] as Values).ToArray());
        }

        /// <summary>
        /// User control is about to be shown
        /// </summary>
        public override void OnRun()
        {
            base.OnRun();

            // Automatic-mode controls are bound to the Automatically option. Binding panel1 also
            // covers its two priority radio buttons, since a panel's enabled state applies to its
            // children.
            Binder.Bind(lable1, "enabled", rdo_wall_constant_kham1);
            Binder.Bind(lable2, "enabled", rdo_wall_constant_kham1);
            Binder.Bind(lable3, "enabled", rdo_wall_constant_kham1);
            Binder.Bind(lable4, "enabled", rdo_wall_constant_kham1);
            Binder.Bind(lable23, "enabled", rdo_wall_constant_kham1);
            Binder.Bind(panel1, "enabled", rdo_wall_constant_kham1);
            Binder.Bind(dbl_mini_s_dist_wall, "enabled", rdo_wall_constant_kham1);
            Binder.Bind(dbl_wall_kham_round_off, "enabled", rdo_wall_constant_kham1);
            Binder.Bind(chl_wall_khamsize, "enabled", rdo_wall_constant_kham1);
            Binder.Bind(chl_horizontal_bars, "enabled", rdo_wall_constant_kham1);

            // Custom-mode controls are bound to the Custom option, the other radio button in the
            // same group box.
            Binder.Bind(Stirrups, "enabled", rdo_wall_constant_kham);
            Binder.Bind(lable5, "enabled", rdo_wall_constant_kham);
            Binder.Bind(lable6, "enabled", rdo_wall_constant_kham);
            Binder.Bind(lable8, "enabled", rdo_wall_constant_kham);
            Binder.Bind(lable7, "enabled", rdo_wall_constant_kham);
            Binder.Bind(lable9, "enabled", rdo_wall_constant_kham);
            Binder.Bind(lable10, "enabled", rdo_wall_constant_kham);
            Binder.Bind(cmb_wall_kham_size, "enabled", rdo_wall_constant_kham);
            Binder.Bind(cmb_kham_size_nb_zone, "enabled", rdo_wall_constant_kham);
            Binder.Bind(dbl_stirrups_dist, "enabled", rdo_wall_constant_kham);
            Binder.Bind(dbl_hor_dist, "enabled", rdo_wall_constant_kham);
            // The As(v) check follows the crossties checkbox rather than either radio button.
            Binder.Bind(chk_tog_check_As_per_Ag, "enabled", chk_draw_cross);
        }


        #endregion
    }
}
