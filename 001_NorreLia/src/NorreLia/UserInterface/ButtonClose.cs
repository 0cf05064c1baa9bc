using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorreLia.Collections;
using NorreLia.UserInterface;

namespace NorreLia.UserInterface
{
	/// <summary>
	/// A Standard close button class.
	/// </summary>
	public class ButtonClose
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
				return Resources2.Strings.Get(10636);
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
		
		private bool _CloseOnClick = true;

		/// <summary>
		/// Gets or sets whether the button closes the form.
		/// </summary>
		/// <value>Whether the form should close when this button is clicked.</value>
		[DefaultValue(true)]
		public bool CloseOnClick
		{
			get
			{
				return this._CloseOnClick;
			}
			set
			{
				this._CloseOnClick = value;
			}
		}

		/// <summary>
		/// Called when a button is clicked.
		/// </summary>
		/// <param name="e">The event arguments</param>
		protected override void OnClick(EventArgs e)
		{
			// call the method
			base.OnClick(e);
			
			// Only forms derived from FormBase can be closed here; any other host form yields
			// null.
			FormBase form = this.FindForm() as FormBase;
			
			// When CloseOnClick is false, a click runs only the base click handlers and leaves the
			// form open.
			if (CloseOnClick == false)
			{
				return;
			}
			
			if(form != null)
			{	
				// The cancel result is set before OnClose so that it is already in place when the
				// form closes.
				form.DialogResult = NorreLia.UserInterface.DialogResult.Cancel;
				
				// close the form and cause a cancel return value
				form.OnClose();
			}
		}
	}
}
