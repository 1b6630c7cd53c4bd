using System.Windows.Forms;

namespace Obsalin
{
	partial class FrmDubicarsCom
	{
		private System.ComponentModel.Container components = new System.ComponentModel.Container();
		private ComboBox Category = new ComboBox(), SaveToList = new ComboBox();
		private NumericUpDown LimitResults = new NumericUpDown { Width = 60 };
		private Button BtnAddList = new Button { Text = "Add list" }, BtnRefreshList = new Button { Text = "Refresh" };
		private Button BtnProses = new Button { Text = "Start" }, BtnContinue = new Button { Text = "Continue" };
		private Button BtnOtherOptions = new Button { Text = "Options" }, BtnActions = new Button { Text = "Actions" };
		private Button BtnExportToExcel = new Button { Text = "Export", Visible = false };
		private ProgressBar Progres = new ProgressBar { Visible = false };
		private Label Waiting = new Label { AutoSize = true, Visible = false };
		private Timer timerSaveSetting = new Timer { Interval = 5000 }, timerSaveToDb = new Timer(), TimerWaiting = new Timer { Interval = 1000 };
		private Microsoft.Web.WebView2.WinForms.WebView2 Browser = new Microsoft.Web.WebView2.WinForms.WebView2 { Dock = DockStyle.Fill };

		protected override void Dispose(bool disposing)
		{
			if (disposing) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components.Add(timerSaveSetting);
			components.Add(timerSaveToDb);
			components.Add(TimerWaiting);
			BtnProses.Click += BtnProses_Click;
			BtnOtherOptions.Click += BtnOtherOptions_Click;
			TimerWaiting.Tick += TimerWaiting_Tick;
			timerSaveSetting.Tick += TimerSaveSetting_Tick;
			var bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
			bar.Controls.AddRange(new Control[] { Category, LimitResults, SaveToList, BtnAddList, BtnRefreshList, BtnProses, BtnContinue, BtnOtherOptions, BtnActions, BtnExportToExcel, Progres, Waiting });
			Controls.Add(Browser);
			Controls.Add(bar);
			ClientSize = new System.Drawing.Size(900, 500);
		}
	}
}
