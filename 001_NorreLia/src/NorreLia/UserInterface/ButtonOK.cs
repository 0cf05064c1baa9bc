using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorreLia.Collections;
using NorreLia.UserInterface;
using NorreLia.SQL;

namespace NorreLia.UserInterface
{
	/// <summary>
	/// A standard ok button class. Can submit databases.
	/// </summary>
	public class ButtonOK
		: ButtonFix
	{
		/// <summary>
		/// Gets the button's text.
		/// </summary>
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new string Text
		{
			get
			{
				return Resources2.Strings.Get(10650);
			}
		}
		
		/// <summary>
		/// Gets the button's Anchor.
		/// </summary>
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new AnchorStyles Anchor
		{
			get
			{
				return AnchorStyles.Bottom | AnchorStyles.Right;
			}
		}
		
		public bool _SubmitOnClick = true;

		/// <summary>
		/// Gets or sets whether to submit the database.
		/// </summary>
		/// <value>Whether the database is submitted when this button is clicked.</value>
		[DefaultValue(true)]
		public bool SubmitOnClick
		{
			get	{	return this._SubmitOnClick;	}
			set	{	this._SubmitOnClick = value; }
		}
		/// <summary>
		/// Called when a button is clicked.
		/// </summary>
		/// <param name="e">The event arguments</param>
		protected override void OnClick(EventArgs e)
		{
			// call the method
			base.OnClick(e);
			
			// The base click handlers run first, so handlers attached to the button finish before
			// the data is submitted.
			FormBase form = this.FindForm() as FormBase;

			// Without a FormBase host, the click submits nothing.
			if(form != null && this.SubmitOnClick)
			{
				// CheckAndSubmit is called only when SubmitOnClick is set.
				form.CheckAndSubmit();
			}
		}
	}
}
