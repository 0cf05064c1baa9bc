/*
 * Provides a file-picker control made of an inner text box and a nested browse button, with the
 * text box holding the chosen path. Most properties pass straight through to that text box. The
 * button opens one shared OpenFileDialog and, on OK, writes the selected file name into the text
 * box. Value returns the text only when a file exists at that path, and Check combines the text
 * box's own check with that existence test.
 */
using System;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
namespace NorreLia.UserInterface
{
  [Designer(typeof(Designers.SnapLineDesigner), typeof(System.ComponentModel.Design.IDesigner))]
  public class BrowseBoxBase : UserControl, IControl
  {
    private OpenFileDialog openDialog;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool bind = true;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ValueChangedEventHandler valueChanged = null;
    private BrowseBoxBase.BrowseButton browseButton = null;
    private TextBox textBox = null;
    [DebuggerNonUserCode]
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
    }
    /// <summary>
    /// Created on first read and then reused, so dialog settings such as filters persist between
    /// clicks; Content serialization lets the designer set its inner properties.
    /// </summary>
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public OpenFileDialog OpenDialog
    {
      get
      {
        if (this.openDialog == null)
        {
          this.openDialog = new OpenFileDialog();
        }
        return this.openDialog;
      }
    }
    [Browsable(false)]
    [DefaultValue(null)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public object BindingProperty
    {
      [DebuggerNonUserCode]
      get
      {
        return this.textBox.BindingProperty;
      }
      [DebuggerNonUserCode]
      set
      {
        this.textBox.BindingProperty = value;
      }
    }
    [DefaultValue(false)]
    public object Value
    {
      [DebuggerNonUserCode]
      get
      {
        object result;
        // A path such as one to a deleted file yields null here, even though the text box still
        // shows it.
        if (File.Exists(this.textBox.Value))
        {
          result = this.textBox.Value;
        }
        else
        {
          result = null;
        }
        return result;
      }
      [DebuggerNonUserCode]
      set
      {
        // Calls ToString on the argument, so a null argument is not accepted here.
        this.textBox.Value = value.ToString();
      }
    }
    [DefaultValue(false)]
    public object Default
    {
      [DebuggerNonUserCode]
      get
      {
        object result;
        // Only this accessor guards against a missing inner text box, returning null before it is
        // created.
        if (this.textBox == null)
        {
          result = null;
        }
        else
        {
          result = this.textBox.Default;
        }
        return result;
      }
      [DebuggerNonUserCode]
      set
      {
        this.textBox.Default = value;
      }
    }
    [DefaultValue(false)]
    public bool AllowNull
    {
      [DebuggerNonUserCode]
      get
      {
        return this.textBox.AllowNull;
      }
      [DebuggerNonUserCode]
      set
      {
        this.textBox.AllowNull = value;
      }
    }
    [DefaultValue(true)]
    public bool Bind
    {
      [DebuggerNonUserCode]
      get
      {
        return this.bind;
      }
      [DebuggerNonUserCode]
      set
      {
        // Only stored and returned here; nothing shown reads it otherwise.
        this.bind = value;
      }
    }
    [DefaultValue(false)]
    public string Label
    {
      [DebuggerNonUserCode]
      get
      {
        return this.textBox.Label;
      }
      [DebuggerNonUserCode]
      set
      {
        this.textBox.Label = value;
      }
    }
    public event ValueChangedEventHandler ValueChanged
    {
      [DebuggerNonUserCode]
      add
      {
        // Lock-free subscribe: combine with a snapshot and swap it in only if the field still
        // holds that snapshot, retrying when another thread changed it in between.
        ValueChangedEventHandler valueChangedEventHandler = this.valueChanged;
        ValueChangedEventHandler valueChangedEventHandler2;
        do
        {
          valueChangedEventHandler2 = valueChangedEventHandler;
          ValueChangedEventHandler value2 = (ValueChangedEventHandler)Delegate.Combine(valueChangedEventHandler2, value);
          valueChangedEventHandler = Interlocked.CompareExchange<ValueChangedEventHandler>(ref this.valueChanged, value2, valueChangedEventHandler2);
        }
        while (valueChangedEventHandler != valueChangedEventHandler2);
      }
      [DebuggerNonUserCode]
      remove
      {
        // Same compare-and-swap retry loop as add, using Delegate.Remove instead of Combine.
        ValueChangedEventHandler valueChangedEventHandler = this.valueChanged;
        ValueChangedEventHandler valueChangedEventHandler2;
        do
        {
          valueChangedEventHandler2 = valueChangedEventHandler;
          ValueChangedEventHandler value2 = (ValueChangedEventHandler)Delegate.Remove(valueChangedEventHandler2, value);
          valueChangedEventHandler = Interlocked.CompareExchange<ValueChangedEventHandler>(ref this.valueChanged, value2, valueChangedEventHandler2);
        }
        while (valueChangedEventHandler != valueChangedEventHandler2);
      }
    }
    [DebuggerNonUserCode]
    private void OnTextBoxValueChanged(object sender, ValueChangedArgs e)
    {
      if (this.valueChanged != null)
      {
        // Re-raises with this control as sender while passing the original arguments through
        // unchanged.
        this.valueChanged(this, e);
      }
    }
    [DebuggerNonUserCode]
    public bool Check()
    {
      bool result;
      // The inner check runs first, so the missing-file warning appears only when the text box
      // itself passes.
      if (this.textBox.Check())
      {
        if (this.Value == null)
        {
          // Non-empty text naming a file that does not exist still fails here, because Value maps
          // it to null.
          MessageBox.Warning("BROWSING_DIALOG_FILE_FOR_SETUP_HAS_NOT_SELECTED");
          result = false;
        }
        else
        {
          result = true;
        }
      }
      else
      {
        result = false;
      }
      return result;
    }
    [DebuggerNonUserCode]
    private void InitializeComponent()
    {
      this.textBox = new TextBox();
      this.browseButton = new BrowseBoxBase.BrowseButton();
      base.SuspendLayout();
      this.textBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
      this.textBox.Location = new Point(0, 0);
      this.textBox.Name = "TextBox1";
      this.textBox.Size = new Size(100, 20);
      this.textBox.TabIndex = 0;
      this.browseButton.Location = new Point(106, 0);
      this.browseButton.Name = "Button1";
      this.browseButton.TabIndex = 1;
      this.browseButton.UseVisualStyleBackColor = true;
      base.Controls.Add(this.browseButton);
      base.Controls.Add(this.textBox);
      base.Name = "BrowseBoxBase";
      base.Size = new Size(137, 20);
      base.ResumeLayout(false);
      base.PerformLayout();
    }
    /// <summary>
    /// Button that reaches its owning control through Parent and fills the owner's text box from
    /// the open dialog.
    /// </summary>
    private class BrowseButton : Button
    {
      internal BrowseBoxBase BrowseBox
      {
        [DebuggerNonUserCode]
        get
        {
          // Null when the button is not placed directly inside a BrowseBoxBase.
          return this.Parent as BrowseBoxBase;
        }
      }
      /// <summary>
      /// Private setter and hidden serialization keep anchor, size and text out of the designer.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public AnchorStyles ButtonAnchor
      {
        [DebuggerNonUserCode]
        get
        {
          return base.Anchor;
        }
        [DebuggerNonUserCode]
        private set
        {
          base.Anchor = value;
        }
      }
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public Size ButtonSize
      {
        [DebuggerNonUserCode]
        get
        {
          return base.Size;
        }
        [DebuggerNonUserCode]
        private set
        {
          base.Size = value;
        }
      }
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public string ButtonText
      {
        [DebuggerNonUserCode]
        get
        {
          return base.Text;
        }
        [DebuggerNonUserCode]
        private set
        {
          base.Text = value;
        }
      }
      [DebuggerNonUserCode]
      private OpenFileDialog GetOpenDialog()
      {
        return this.BrowseBox.OpenDialog;
      }
      [DebuggerNonUserCode]
      protected override void OnClick(EventArgs a)
      {
        base.OnClick(a);
        // Both calls return the same lazily created dialog, so FileName comes from the dialog just
        // shown.
        if (this.GetOpenDialog().ShowDialog() == DialogResult.OK)
        {
          // Sets the text box directly, not the owner's Value property, so no file-existence test
          // happens here.
          this.BrowseBox.textBox.Value = this.GetOpenDialog().FileName;
        }
      }
    }
  }
}
