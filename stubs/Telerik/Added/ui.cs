// Stand-in for Telerik WinControls members the UI forms set that the grid stand-in lacks
// (added by the ui area; the grid classes are partial).
namespace Telerik.WinControls.UI
{
    public partial class RadGridView
    {
        /// <summary>
        /// Kept as set: the DataGridView under the stand-in scrolls by itself.
        /// </summary>
        public bool AutoScroll { get; set; }
    }
}
