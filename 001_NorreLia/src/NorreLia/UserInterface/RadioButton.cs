/*
 * Wraps a WinForms radio button so its checked state can be read and written as a loosely typed
 * value for data binding, with notifications when it changes. Value passes through to
 * BindingProperty, which reads and writes Checked and converts incoming objects to bool.
 * OnCheckedChanged is where PropertyChanged and ValueChanged are raised, so a click, a
 * BindingProperty write and a Value write all notify subscribers the same way. The derived
 * RadioButton narrows Value to bool, offers Checked only for reading, and its Check rejects an
 * unchecked button with a warning.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using NorreLia.Data;

namespace NorreLia.UserInterface;

[DebuggerDisplay("({Name}={Value})")]
public abstract class RadioButtonBase : System.Windows.Forms.RadioButton, IControl, IBaseControl, INotifyPropertyChanged
{
	private object _default;

	private bool _allowNull;

	private bool _bind;

	private string _label;
	
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ValueChangedEventHandler mValueChanged;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private PropertyChangedEventHandler mPropertyChanged;
	
	/// <summary>
	/// Lock-free subscription: each pass combines the handler into a snapshot and publishes it with
	/// CompareExchange only if the field still holds that snapshot. If another thread changed the
	/// field in the meantime, the loop retries with the value it just saw.
	/// </summary>
	public event ValueChangedEventHandler ValueChanged
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		add
		{
			ValueChangedEventHandler valueChangedEventHandler = mValueChanged;
			ValueChangedEventHandler valueChangedEventHandler2;
			do
			{
				valueChangedEventHandler2 = valueChangedEventHandler;
				ValueChangedEventHandler value2 = (ValueChangedEventHandler)Delegate.Combine(valueChangedEventHandler2, value);
				valueChangedEventHandler = Interlocked.CompareExchange(ref mValueChanged, value2, valueChangedEventHandler2);
			}
			while (valueChangedEventHandler != valueChangedEventHandler2);
		}
		// Delegate.Remove returns the list unchanged when the handler is not subscribed, so that
		// case ends after one pass.
		[MethodImpl(MethodImplOptions.NoInlining)]
		remove
		{
			ValueChangedEventHandler valueChangedEventHandler = mValueChanged;
			ValueChangedEventHandler valueChangedEventHandler2;
			do
			{
				valueChangedEventHandler2 = valueChangedEventHandler;
				ValueChangedEventHandler value2 = (ValueChangedEventHandler)Delegate.Remove(valueChangedEventHandler2, value);
				valueChangedEventHandler = Interlocked.CompareExchange(ref mValueChanged, value2, valueChangedEventHandler2);
			}
			while (valueChangedEventHandler != valueChangedEventHandler2);
		}
	}
	
	/// <summary>
	/// Uses the same compare-and-swap loop as ValueChanged.
	/// </summary>
	public event PropertyChangedEventHandler PropertyChanged
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		add
		{
			PropertyChangedEventHandler propertyChangedEventHandler = mPropertyChanged;
			PropertyChangedEventHandler propertyChangedEventHandler2;
			do
			{
				propertyChangedEventHandler2 = propertyChangedEventHandler;
				PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
				propertyChangedEventHandler = Interlocked.CompareExchange(ref mPropertyChanged, value2, propertyChangedEventHandler2);
			}
			while (propertyChangedEventHandler != propertyChangedEventHandler2);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		remove
		{
			PropertyChangedEventHandler propertyChangedEventHandler = mPropertyChanged;
			PropertyChangedEventHandler propertyChangedEventHandler2;
			do
			{
				propertyChangedEventHandler2 = propertyChangedEventHandler;
				PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
				propertyChangedEventHandler = Interlocked.CompareExchange(ref mPropertyChanged, value2, propertyChangedEventHandler2);
			}
			while (propertyChangedEventHandler != propertyChangedEventHandler2);
		}
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected virtual void OnValueChanged(ValueChangedArgs e)
	{
		// Handlers run synchronously on the calling thread, with this control as sender.
		if (mValueChanged != null)
		{
			mValueChanged(this, e);
		}
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected virtual void OnPropertyChanged(string propertyName)
	{
		OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
	{
		if (mPropertyChanged != null)
		{
			mPropertyChanged(this, e);
		}
	}
	
	[Browsable(false)]
	[DefaultValue(null)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public object BindingProperty
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return Checked;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			Checked = Extension.To<bool>(value);
		}
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void OnCheckedChanged(EventArgs e)
	{
		// The base call runs first so ordinary CheckedChanged subscribers see the change before
		// the property and value notifications. ValueChangedArgs reads Value after Checked has
		// been updated, so it carries the new state.
		base.OnCheckedChanged(e);
		OnPropertyChanged(Resources2.Strings.o5WcDVaajB(9536));
		OnValueChanged(new ValueChangedArgs(Value));
	}

	[DefaultValue(null)]
	[Browsable(false)]
	public object Value
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return BindingProperty;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			BindingProperty = value;
		}
	}

	[DefaultValue(null)]
	public object Default
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _default;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_default = value;
		}
	}

	[DefaultValue(false)]
	public bool AllowNull
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _allowNull;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_allowNull = value;
		}
	}

	[DefaultValue(true)]
	public bool Bind
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _bind;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_bind = value;
		}
	}

	/// <summary>
	/// The base check accepts every state; derived classes override it to validate.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual bool Check()
	{
		return true;
	}

	[DefaultValue("")]
	public string Label
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _label;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_label = value;
		}
	}

	/// <summary>
	/// The constructor starts the control with no default, nulls allowed, binding on and an empty
	/// label.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public RadioButtonBase()
	{
		_default = null;
		_allowNull = true;
		_bind = true;
		_label = string.Empty;
	}
}

public class RadioButton : RadioButtonBase
{
	[DefaultValue(false)]
	public new bool Value
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return base.Value.To<bool>();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			base.Value = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool Check()
	{
		// An unchecked button fails the check: a warning built from the control's label plus a
		// resource string is shown, then false is returned. A checked button returns true without
		// any message.
		if (!Value)
		{
			MessageBox.Warning(UserInterfaceExtention.GetLable(this) + Resources2.Strings.o5WcDVaajB(10658));
			return false;
		}
		return true;
	}

	/// <summary>
	/// Through a RadioButton reference, Checked has no setter, so writes must go through Value. A
	/// base-typed reference still reaches the writable inherited property.
	/// </summary>
	public new bool Checked
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return base.Checked;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public RadioButton()
	{
	}
}
