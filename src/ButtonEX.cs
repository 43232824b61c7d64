using System.Windows.Forms;

namespace Tool
{
	/// <summary>
	/// A Button that raises DoubleClick, which a plain Button does not.
	/// </summary>
	public class ButtonEX : System.Windows.Forms.Button
	{
		public ButtonEX()
		{
			this.SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
		}
	}
}
