/*
 * Keeps a running text log that always shows its newest line. Log appends a line to Text, which
 * raises TextChanged, and the OnTextChanged override then moves the caret to the end and scrolls
 * there; the hidden Multiline, BackColor and ForeColor properties keep their setters private to
 * this class.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;

namespace NorreLia.UserInterface
{
	public class LogBox : RichTextBox
	{
		#region Overridden Properties

		[DefaultValue(true)]
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public bool Multiline
		{
			get { return base.Multiline; }
			private set { base.Multiline = value; }
		}

		[DefaultValue(true)]
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public System.Drawing.Color BackColor
		{
			get { return base.BackColor; }
			private set { base.BackColor = value; }
		}

		[DefaultValue(true)]
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public System.Drawing.Color ForeColor
		{
			get { return base.ForeColor; }
			private set { base.ForeColor = value; }
		}

		#endregion Overridden Properties

		#region Methods
		#region Public Methods

		public void Log(string message) 
		{
			// A null message adds only a newline, because C# concatenation treats null as empty.
			Text += message + Environment.NewLine;
		}
		

		#endregion Public Methods
		#region Protected Methods

		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged(e);
			// The caret must be at the end before ScrollToCaret, or the view would scroll to the
			// old caret position instead of the newest line.
			SelectionStart = Text.Length;
			ScrollToCaret();
		}
		#endregion Protected Methods

		#endregion Methods
	}
}
