/*
 * Runs a multi-page wizard in which each page is a child control and the only visible page counts
 * as the current one. Moving forward pushes the current page's name onto Path and shows the page
 * named by Next, and moving back pops the last name off Path. Return jumps back to the latest page
 * in Path that is marked as a return point. OnStart can restore the page name and Path from
 * Parameters, and SaveAndExit writes them back before submitting. Every page change updates the
 * Next, Previous and Return buttons on the strip docked at the bottom.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using NorreLia.Data;


namespace NorreLia.UserInterface
{
	public class Wizard : Form
	{
		/// <summary>
		/// Order matters: the first element is StartPage. Pages must be assigned before OnStart
		/// runs.
		/// </summary>
		private WizardPage[] _Pages;

		/// <summary>
		/// Backing delegate for the PageChanged accessors, raised at the end of OnPageChanged.
		/// </summary>
		private WizardPageChangedEventHandler _PageChanged;
		public event WizardPageChangedEventHandler PageChanged
		{
			add { this._PageChanged += value; }
			remove { this._PageChanged -= value; }
		}

		readonly WizardButtons Buttons;
		/// <summary>
		/// Names of the pages visited before the current one, latest last; the current page's name
		/// is not in it.
		/// </summary>
		private Values _Path;

		public Wizard()
		{
			this.Buttons = new WizardButtons();
			this.Path = new Values();
			this.Controls.Add(this.Buttons);
		}

		protected WizardPage[] Pages { get => this._Pages; set => this._Pages = value; }

		public override void OnStart()
		{
			foreach (WizardPage p in this.Pages)
			{
				this.Controls.Add(p);
			}

			string parameterPage = this.Parameters.Get<string>("Page");
			// With no saved name, start at the first page; the Current setter also falls back to
			// StartPage for unknown names.
			this.Current = (parameterPage).IfNull(this.StartPage.Name);

			Values parameterPath = this.Parameters.Get<Values>("Path");
			this.Path = (parameterPath).IfNull(this.Path);

			base.OnStart();
		}

		internal void SaveAndExit()
		{
			DialogResult result = MessageBox.Question("Are you sure you want to save and exit?");
			if (result == DialogResult.Yes)
			{
				// Saving on the end page restarts the next session: Page becomes the start page
				// and Path null, so the saved Path falls back to a fresh one on OnStart.
				this.Parameters["Page"] = this.Current == this.EndPage.Name ? this.StartPage.Name : this.Current;
				this.Parameters["Path"] = this.Current == this.EndPage.Name ? null : this.Path;
				this.OnSubmit();
			}
		}

		/// <summary>
		/// Gets or sets the current displayed page
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ReadOnly(true)]
		internal WizardPage Page
		{
			get
			{
				// Null before any page is shown; more than one visible page would make
				// SingleOrDefault throw.
				return this.Pages.SingleOrDefault(p => p.Visible == true);
			}
			private set
			{
				// Hiding every page first keeps the getter's single-visible-page rule.
				this.Pages.ToList().ForEach(p => p.Visible = false);
				value.Visible = true;
				value.OnSetAsCurrent();
				this.OnPageChanged(new WizardPageChangedArgs(value));
			}
		}

		protected virtual void OnPageChanged(WizardPageChangedArgs e)
		{
			// The new page is already visible here, so this.Page is the new page; the page whose
			// Next is null gets Finish.
			this.Buttons.btnNext.Action = e.NewPage == this.EndPage ? ButtonNextAction.Finish : ButtonNextAction.Next;
			this.Buttons.btnPrevious.Enabled = this.Page != this.StartPage;
			this.Buttons.btnReturn.Enabled = this.Page != this.StartPage;

			if (this._PageChanged != null) this._PageChanged(this, e);
		}

		/// <summary>
		/// Gets or sets the name of the current displayed page 
		/// </summary>
		[ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal string Current
		{
			get
			{
				// Returns the visible page's name, and throws if no page is visible yet.
				return this.Pages.SingleOrDefault(p => p.Name == this.Page.Name).Name;
			}
			set
			{

				WizardPage page = this.Pages.SingleOrDefault(p => p.Name == value);
				this.Page = page != null ? page : this.StartPage;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ReadOnly(true)]
		private Values Path { get => this._Path; set => this._Path = value; }

		[ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ReturnPoint
		{
			get
			{
				// Example: Path [A, B, C, B] with A and B as return points filters to A, B, B;
				// ordering by last index gives B(3), B(3), A(0), so "B". It is null when no return
				// point is in Path.
				IEnumerable<string> returnPoints = this.Pages.Where(p => p.IsReturnPoint).Select(p => p.Name);
				// Path may hold the same name more than once, so the ordering uses each name's
				// latest position in the route.
				IOrderedEnumerable<object> route = this.Path.Where(p => returnPoints.Contains(p.ToString())).OrderByDescending(p => this.Path.LastIndexOf(p));
				return (route.FirstOrDefault() == null) ? null : (route.FirstOrDefault()).ToString();
			}
		}

		internal void Return()
		{
			if (this.ReturnPoint != null)
			{
				// Pops Path until the return point is current, or until Path is empty.
				this.GoPrevious(this.ReturnPoint);
			}
		}

		internal void Return(int steps)
		{
			// Zero or negative steps do nothing.
			for (int i = 0; i < steps; i++)
			{
				this.Return();
			}
		}

		public void GoNext()
		{
			// If the next page is not an action page, store the current page in the stack path
			// Otherwise the same page is displayed and the page "execute" the next action
			if (this.Page.Next != WizardPage.Action)
			{
				// Push before switching, because Current reads whichever page is visible.
				this.Path.Add(this.Current);
				this.Current = this.Page.Next;
			}
			else
			{
				// Stays on the same page and leaves Path unchanged.
				this.Page.OnAction();
			}
		}

		public void GoPrevious()
		{
			// Take the last item in the path variable, resize path and set the page to current
			object last = this.Path.LastOrDefault();
			// An empty Path leaves the current page as it is.
			if (last != null)
			{
				// Show the popped page first, then drop it from Path so that it does not appear
				// both there and as current.
				this.Current = last.ToString();
				this.Path.RemoveAt(this.Path.Count - 1);
			}
		}

		/// <summary>
		/// Loops until the named page is current; if the name never appears in Path, the loop
		/// stops once Path is empty.
		/// </summary>
		public void GoPrevious(string page)
		{
			while (this.Current != page && this.Path.Any())
			{
				this.GoPrevious();
			}
		}

		/// <summary>
		/// Null when there are no pages.
		/// </summary>
		private WizardPage StartPage
		{
			get { return this.Pages.Any() ? this.Pages[0] : null; }
		}

		private WizardPage EndPage
		{
			// Pages whose Next is null; since the constructor leaves _Next null, every page except
			// the last must override Next, or SingleOrDefault throws.
			get { return this.Pages.SingleOrDefault(p => p.Next == null); }
		}
	}

	class WizardButtons : WizardButtonsStage
	{
		internal ButtonNext btnNext;
		internal ButtonPrevious btnPrevious;
		internal ButtonReturn btnReturn;
		ButtonExit btnExit;
		ButtonSaveAndExit btnSaveAndExit;
		LineSeparator LineSeparator;

		public WizardButtons()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Hides the setter, so the strip's docking cannot be changed through this type.
		/// </summary>
		[DefaultValue(DockStyle.Bottom), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new DockStyle Dock { get { return base.Dock; } }

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
		}

		void InitializeComponent()
		{
			this.btnNext = new ButtonNext();
			this.btnPrevious = new ButtonPrevious();
			this.LineSeparator = new LineSeparator();
			this.btnExit = new ButtonExit();
			this.btnSaveAndExit = new ButtonSaveAndExit();
			this.btnReturn = new ButtonReturn();
			this.SuspendLayout();
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(868, 8);
			this.btnNext.Name = "btnNext";
			this.btnNext.TabIndex = 1;
			// 
			// btnPrevious
			// 
			this.btnPrevious.Location = new System.Drawing.Point(787, 8);
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.TabIndex = 0;
			// 
			// LineSeparator
			// 
			this.LineSeparator.Location = new System.Drawing.Point(0, 0);
			this.LineSeparator.Name = "LineSeparator";
			this.LineSeparator.Size = new System.Drawing.Size(1167, 2);
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(1030, 8);
			this.btnExit.Name = "btnExit";
			this.btnExit.TabIndex = 3;
			this.btnExit.UseVisualStyleBackColor = true;
			// 
			// btnSaveAndExit
			// 
			this.btnSaveAndExit.Location = new System.Drawing.Point(949, 8);
			this.btnSaveAndExit.Name = "btnSaveAndExit";
			this.btnSaveAndExit.TabIndex = 2;
			this.btnSaveAndExit.UseVisualStyleBackColor = true;
			// 
			// btnReturn
			// 
			this.btnReturn.Location = new System.Drawing.Point(706, 8);
			this.btnReturn.Name = "btnReturn";
			this.btnReturn.TabIndex = 4;
			this.btnReturn.TabStop = false;
			this.btnReturn.UseVisualStyleBackColor = true;
			// 
			// WizardButtons
			// 
			this.Controls.Add(this.btnReturn);
			this.Controls.Add(this.btnSaveAndExit);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.LineSeparator);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnPrevious);
			this.Name = "WizardButtons";
			this.Size = new System.Drawing.Size(1110, 40);
			this.ResumeLayout(false);
		}
	}

	class WizardButtonsStage : WizardElements
	{
		[DefaultValue(DockStyle.Bottom), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new DockStyle Dock { get { return DockStyle.Bottom; } }

		public WizardButtonsStage()
		{
			// Pins the strip to the bottom edge of the form.
			base.Dock = this.Dock;
		}
	}

	public abstract class WizardElements : UserControl
	{
		[ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Padding Padding { get { return base.Padding; } protected set { base.Padding = value; } }

		public new Size Size { get { return base.Size; } protected set { base.Size = value; } }

		public WizardElements()
		{
			this.Padding = new Padding(5);
		}
	}

	public class WizardPage : WizardElements
	{
		private string _Next;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ReadOnly(true)]
		public new Size Size
		{
			get
			{
				// Returns 400x400 in both design and run mode; the constructor copies it into
				// base.Size.
				if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
				{
					return new Size(400, 400);
				}
				else
				{
					return new Size(400, 400);
				}
			}
		}

		[DefaultValue(DockStyle.Bottom), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new DockStyle Dock
		{
			get
			{
				if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
				{
					return DockStyle.Fill;
				}
				else
				{
					return DockStyle.Fill;
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ReadOnly(true)]
		public new Point Location { get { return base.Location; } }


		/// <summary>
		/// Null when the page is not hosted in a Wizard.
		/// </summary>
		public Wizard Wizard { get { return this.FindForm() as Wizard; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ReadOnly(true)]
		public virtual string Next => this._Next;

		/// <summary>
		/// The page's runtime type name, so two pages of one type would clash in the name lookups.
		/// </summary>
		[ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new string Name { get { return this.GetType().Name; } }


		[ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsReturnPoint { get; set; }

		public WizardPage()
		{
			this._Next = null;
			base.Size = this.Size;
			base.Dock = this.Dock;
			base.Location = new Point(0, 0);

			// Pages start hidden; the Page setter shows the chosen one.
			this.Visible = false;
			this.BringToFront();
		}

		public override void OnStart()
		{
			base.OnStart();
			this.BringToFront();
		}

		/// <summary>
		/// Marker value for Next that makes GoNext call OnAction instead of navigating.
		/// </summary>
		public static string Action { get { return "Action"; } }

		public virtual void OnAction() { }

		public virtual void OnSetAsCurrent()
		{
			if (this.IsReturnPoint)
			{
			}
		}
	}
}
