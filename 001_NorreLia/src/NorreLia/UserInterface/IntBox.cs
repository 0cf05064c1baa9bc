/*
 * Integer-only box built on NumericBox. The base keeps the text as a string Value: this class
 * reads it through ToInt and writes it back with int.ToString. Minimum and Maximum start at the
 * full Int32 range, so range errors only appear once they are narrowed. Check runs the base check
 * first, then rejects non-zero text that converts to 0, then values outside the range. The first
 * failing rule shows a warning and the result is false.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using NorreLia.Data;
namespace NorreLia.UserInterface
{
	/*********************************************************************/
	//NAME    : IntBox
	//PURPOSE : 整数専用テキストボックスです。
	/*********************************************************************/
	public class IntBox : NorreLia.UserInterface.NumericBox
	{
		public IntBox()
		{
			// These match the DefaultValue attributes below, so the designer does not serialize
			// untouched limits.
			Minimum = Int32.MinValue;
			Maximum = Int32.MaxValue;
		}

		private static bool IsZeroText(string text)
		{
			decimal number;
			// Any number style in the current culture is accepted, so "0", "0.00" and "-0" all
			// count as zero, while "" or "abc" do not.
			return decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out number) && number == 0;
		}
		/*********************************************************************/
		//NAME    : Minimum
		//PURPOSE : コントロールの値として設定できる最小値を取得または設定します。(既定値：int.MinValue)
		/*********************************************************************/
		[DefaultValue(Int32.MinValue)]
		public int Minimum
		{
			get;
			set;
		}

		/*********************************************************************/
		//NAME    : Maximum
		//PURPOSE : コントロールの値として設定できる最大値を取得または設定します。(既定値：int.MaxValue)
		/*********************************************************************/
		[DefaultValue(Int32.MaxValue)]
		public int Maximum
		{
			get;
			set;
		}

		/*********************************************************************/
		//NAME    : Value
		//PURPOSE : コントロールに現在表示されている数値を取得または設定します。
		/*********************************************************************/
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new int Value
		{
			get
			{
				return base.Value.ToInt();
			}
			set
			{
				base.Value = value.ToString();
			}
		}

		/*********************************************************************/
		//NAME    : BindingProperty
		//PURPOSE : バインディング先として提供されるプロパティを取得または値を設定します。
		/*********************************************************************/
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(null)]
		public new object BindingProperty
		{
			get
			{
				// Returns the converted int boxed as object, not the raw text.
				var value = base.Value.ToInt();
				return value;
			}
			set
			{
				// A null value here throws NullReferenceException from ToString.
				base.Value = value.ToString();
			}
		}

		/*********************************************************************/
		//NAME    : Check
		/*********************************************************************/
		public override bool Check()
		{
			// Disabled or read-only boxes always pass.
			var result = true;

			//有効かつ編集可能な場合のみチェックする
			if (Enabled == true && ReadOnly == false)
			{
				//既存の動作で処理する
				if (base.Check() == false)
				{
					result = false;
				}
				else if (Value == 0 && base.Value != "" && !IsZeroText(base.Value))
				{
					// Reached when the text is non-empty, converts to 0 and does not itself read
					// as zero; "0" and "" skip this branch.
					MessageBox.Warning(UserInterfaceExtention.GetLable(this) + "");
					result = false;
				}
				//値が、最小 より小さい場合
				else if (Value < Minimum)
				{
					// Example: with Minimum 1 and text "0", IsZeroText is true, so the zero branch
					// is skipped; then 0 < 1 lands here, and the message ends with "1".
					MessageBox.Warning(UserInterfaceExtention.GetLable(this) + "" + Minimum.ToString());
					result = false;
				}
				//値が、最大 より大きい場合
				else if (Value > Maximum)
				{
					// The Maximum value is appended to the control's label in the warning.
					MessageBox.Warning(UserInterfaceExtention.GetLable(this) + "" + Maximum.ToString());
					result = false;
				}
			}
			return result;
		}
	}
}
