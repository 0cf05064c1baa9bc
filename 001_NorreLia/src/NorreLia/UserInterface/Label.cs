/*
 * Label that disables designer-made property changes through KillDesignerEffect and removes itself
 * from tab navigation. TabStop and TabIndex are hidden from the property grid and from designer
 * serialization. Their setters are private, so code outside this class can read them but not
 * change them through this type. The constructor uses that private setter to turn TabStop off.
 */
using System.Windows.Forms;
using System.ComponentModel;
namespace NorreLia.UserInterface
{
	/*********************************************************************/
	//NAME    : Label
	//PURPOSE : .NET FrameWorkのラベルを拡張し、Validクラスの機能を実装したテキストボックスです。
	/*********************************************************************/
	public class Label : System.Windows.Forms.Label
	{
		/*********************************************************************/
		//NAME    : Label
		/*********************************************************************/
		public Label()
		{
			//デザイナ上で行われたプロパティの自動変更の無効化
			this.KillDesignerEffect();

			//使用しない機能として設定しておく
			TabStop = false;
		}

		/*********************************************************************/
		//NAME    : TabStop
		/*********************************************************************/
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public bool TabStop
		{
			// The new property hides the base one only for code typed as this Label; code holding
			// the control as System.Windows.Forms.Control still reaches the base TabStop setter.
			get
			{
				return base.TabStop;
			}
			private set
			{
				base.TabStop = value;
			}
		}

		/*********************************************************************/
		//NAME    : TabIndex
		/*********************************************************************/
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public int TabIndex
		{
			// TabIndex is hidden in the same way, so the designer neither shows nor writes it for
			// this label.
			get
			{
				return base.TabIndex;
			}
			private set
			{
				base.TabIndex = value;
			}
		}
	}
}
