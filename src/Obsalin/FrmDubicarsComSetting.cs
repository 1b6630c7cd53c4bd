/*
 * Options window whose single full-size property grid edits the given settings object in place.
 */
using System.Windows.Forms;

namespace Obsalin
{
	public partial class FrmDubicarsComSetting
	{
		public FrmDubicarsComSetting(AppSettings settings)
		{
			Text = "Options";
			Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = settings });
		}
	}
}
