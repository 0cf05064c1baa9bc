/*
 * Gives the forms designer the control's usual snap lines plus a baseline 15 pixels below the top,
 * which it adds to the list from the base designer and returns, so the browse box can line up with
 * neighbouring text.
 */
using System.Collections;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace NorreLia.UserInterface
{
    internal class BrowseBoxDesigner : ControlDesigner
    {
        public override IList SnapLines
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                IList snapLines = base.SnapLines;
                SnapLine snapLine = new SnapLine(SnapLineType.Baseline, 15);
                snapLines.Add(snapLine);
                return snapLines;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BrowseBoxDesigner()
        {
        }
    }
}
