using System.Data.SqlClient;
using NorreLia.Common;
using NorreLia.Enum;
using NorreLia.SQL;
using NorreLia.Util;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
	/// <summary>
	/// A browse box that exposes its values as strings.
	/// </summary>
	public class BrowseBox : BrowseBoxBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="BrowseBox"/> class.
		/// </summary>
		public BrowseBox()
			: base()
		{
			// Intentionally left blank.
		}

		#endregion

		#region Value

		/// <summary>
		/// Gets or sets string version of the value.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public new string Value
		{
			get
			{
				// A null base value reads as an empty string, so callers never get null; any other
				// value comes back through ToString.
				return base.Value == null ? string.Empty : base.Value.ToString();
			}
			set
			{
				// The string is stored as given, so an empty string stays a value and is not
				// turned into null.
				base.Value = value;
			}
		}

		#endregion

		#region Default

		/// <summary>
		/// Gets or sets the value that's considered "blank" for the text box.
		/// </summary>
		/// <value>The field's value</value>
		[System.ComponentModel.DefaultValue(false)]
		public new string Default
		{
			get
			{
				// Same rule as Value: a null blank default reads as an empty string.
				return base.Default == null ? string.Empty : base.Default.ToString();
			}
			set
			{
				base.Default = value;
			}
		}

		#endregion
	}
}
