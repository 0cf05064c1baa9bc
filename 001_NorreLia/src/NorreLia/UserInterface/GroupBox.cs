using System.Windows.Forms;
using System.Drawing;
namespace NorreLia.UserInterface
{
	/*********************************************************************/
	//NAME    : GroupBox
	//PURPOSE : .NET FrameWorkのグループボックスを拡張し、
	//          Validクラスの機能を実装したボックスです。
	/*********************************************************************/
	[ToolboxBitmap(typeof(System.Windows.Forms.GroupBox))]
	public class GroupBox : System.Windows.Forms.GroupBox
	{
		/*********************************************************************/
		//NAME    : GroupBox
		/*********************************************************************/
		public GroupBox()
			:
			base()
		{
			//デザイナ上で行われたプロパティの自動変更の無効化
			this.KillDesignerEffect();
		}
	}
}
