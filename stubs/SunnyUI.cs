// Stand-in for the SunnyUI control library, which is not served: its dialog base is a plain Form.
namespace Sunny.UI
{
	public class UIEditForm : System.Windows.Forms.Form
	{
	}
}
