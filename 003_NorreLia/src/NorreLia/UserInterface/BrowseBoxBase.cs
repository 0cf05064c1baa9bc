/*
 * Builds a file-path picker from a text box and a "..." button. Clicking the button opens an
 * open-file dialog that is created on first use, and choosing OK writes the selected file name
 * into the text box. Most properties pass straight through to the text box, but Value reports the
 * text only when it names an existing file. Value changes from the text box are raised again from
 * this control, with this control as the sender, and Check runs the text box's own check before
 * requiring an existing file.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    /// <summary>
    /// Attaches BrowseBoxDesigner, which adds a baseline snap line for aligning the control in the
    /// forms designer.
    /// </summary>
    [Designer(typeof(BrowseBoxDesigner), typeof(IDesigner))]
	public class BrowseBoxBase : UserControl,IControl
	{
        /// <summary>
        /// Created on the first read of OpenDialog and then kept, so settings made on the dialog
        /// carry over from one click to the next.
        /// </summary>
        private OpenFileDialog _OpenDialog;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _Bind;
        /// <summary>
        /// Backing delegate for ValueChanged; it is changed only through the lock-free add and
        /// remove accessors below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private ValueChangedEventHandler _ValueChanged;

        private ButtonBrowse btnBrowse;
        private TextBox txtFile;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BrowseBoxBase()
		{
            InitializeComponent();


            // The inner text box's Bind is switched off, while this control's own Bind flag starts
            // as true to match its DefaultValue(true).
            txtFile.Bind = false;
            Bind = true;
            // Subscribes the forwarder that raises each text box change again as this control's
            // ValueChanged.
            txtFile.ValueChanged += new ValueChangedEventHandler(txtFile_ValueChanged);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}

        /// <summary>
        /// Content serialization makes the designer write out the dialog's own property values
        /// instead of replacing the instance.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public OpenFileDialog OpenDialog
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The getter never returns null and returns the same instance on every call after
                // the first.
                if (_OpenDialog == null)
                    _OpenDialog = new OpenFileDialog();
                return _OpenDialog;
            }
        }

        [Browsable(false)]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object BindingProperty
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => txtFile.BindingProperty;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => txtFile.BindingProperty = value;
        }

        [DefaultValue(false)]
        public object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Existence is checked on every read, so the result can change when the file is
                // created or deleted even though the text stays the same. A path to a folder, an
                // empty path or a null path gives null, because File.Exists is false for all
                // three.
                if (File.Exists(txtFile.Value))
                    return txtFile.Value;
                return null;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => txtFile.Value = value.ToString();
        }

        [DefaultValue(false)]
        public object Default
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns null instead of throwing if read before InitializeComponent has created
                // the text box.
                if (txtFile != null)
                    return txtFile.Default;
                return null;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => txtFile.Default = value;
        }

        [DefaultValue(false)]
        public bool AllowNull
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => txtFile.AllowNull;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => txtFile.AllowNull = value;
        }

        [DefaultValue(true)]
        public bool Bind
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _Bind;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _Bind = value;
        }

        [DefaultValue(false)]
        public string Label
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => txtFile.Label;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => txtFile.Label = value;
        }

        public event ValueChangedEventHandler ValueChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                // Lock-free subscribe: combine the new handler with a snapshot of the field and
                // publish the result with CompareExchange, retrying whenever another thread
                // changed the field in between, so concurrent adds are not lost.
                ValueChangedEventHandler current = _ValueChanged;
                ValueChangedEventHandler comparand;
                do
                {
                    comparand = current;
                    ValueChangedEventHandler updated =
                        (ValueChangedEventHandler)Delegate.Combine(comparand, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _ValueChanged, updated,
                                                   comparand);
                } while (current != comparand);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                // Uses the same retry loop as add, with Delegate.Remove; removing a handler that
                // was never added leaves the list unchanged.
                ValueChangedEventHandler current = _ValueChanged;
                ValueChangedEventHandler comparand;
                do
                {
                    comparand = current;
                    ValueChangedEventHandler updated =
                        (ValueChangedEventHandler)Delegate.Remove(comparand, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _ValueChanged, updated,
                                                   comparand);
                } while (current != comparand);
            }
        }

        /// <summary>
        /// Finds its owner through Parent, so BrowseBox and OpenDialog resolve only while the
        /// button sits directly inside a BrowseBoxBase; under any other parent BrowseBox is null.
        /// </summary>
        private class ButtonBrowse : Button
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ButtonBrowse()
            {
                // Anchored to the top and right so the button stays at the right edge while the
                // text box, anchored left and right, stretches as the control is widened.
                Anchor = AnchorStyles.Top | AnchorStyles.Right;
                Size = new Size(30, 20);
                Text = "...";
            }

            internal BrowseBoxBase BrowseBox
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => Parent as BrowseBoxBase;
            }

            /// <summary>
            /// Anchor, Size and Text are hidden from the property grid and from designer
            /// serialization, and their setters are private, so only this button's constructor sets
            /// them.
            /// </summary>
            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public new AnchorStyles Anchor
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => base.Anchor;
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                private set => base.Anchor = value;
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public new Size Size
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => base.Size;
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                private set => base.Size = value;
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public new string Text
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => base.Text;
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                private set => base.Text = value;
            }

            private OpenFileDialog OpenDialog
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get => BrowseBox.OpenDialog;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                DialogResult dialogResult = OpenDialog.ShowDialog();
                // Only an OK result changes the path; cancelling leaves the current text as it
                // was.
                if (dialogResult == NorreLia.UserInterface.DialogResult.OK)
                    BrowseBox.txtFile.Value = OpenDialog.FileName;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtFile_ValueChanged(object sender, ValueChangedArgs e) => _ValueChanged?.Invoke(this, e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Check()
        {
            // The text box's own check runs first; if it fails, the method returns false without
            // the path warning.
            if (!txtFile.Check())
            {
                return false;
            }
            // Value is null when the text is not an existing file, so a path that was typed but
            // does not exist fails here with a warning.
            if (Value == null)
            {
                MessageBox.Warning("File path is incorrect");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Places the 100-wide text box at the left and the 30-wide button at x 106, which leaves a
        /// 6-pixel gap; the button ends at 136 inside the 137-wide control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            txtFile = new TextBox();
            btnBrowse = new ButtonBrowse();
            SuspendLayout();
            //
            // txtFile
            //
            txtFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtFile.Location = new Point(0, 0);
            txtFile.Name = "txtFile";
            txtFile.Size = new Size(100, 20);
            txtFile.TabIndex = 0;
            //
            // btnBrowse
            //
            btnBrowse.Location = new Point(106, 0);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.TabIndex = 1;
            btnBrowse.UseVisualStyleBackColor = true;
            //
            // BrowseBox
            //
            Controls.Add(btnBrowse);
            Controls.Add(txtFile);
            Name = "BrowseBox";
            Size = new Size(137, 20);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
