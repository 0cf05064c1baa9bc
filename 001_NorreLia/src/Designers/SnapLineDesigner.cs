using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Designers
{
	/// <summary>
	/// Administrates the designer component.
	/// </summary>
	internal class SnapLineDesigner
		: ControlDesigner
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SnapLineDesigner"/> class.
		/// </summary>
		public SnapLineDesigner()
			: base()
		{
			// Intentionally left blank.
		}

		#endregion

		#region SnapLines
		/// <summary>
		/// Gets the snap lines, including the text baseline.
		/// </summary>
		/// <value>The snap lines.</value>
		public override IList SnapLines
		{
			get
			{
				// The baseline is added to the list the base designer returns, so the standard
				// snap lines stay in place.
				IList snapLines = base.SnapLines;
				// Places the text baseline 15 pixels below the top edge of the control.
				SnapLine baseline = new SnapLine(SnapLineType.Baseline, 15);
				snapLines.Add(baseline);
				return snapLines;
			}
		}
		#endregion
	}
}
