// Stand-in for the host program that loads this plug-in and its shared library: the types the
// plug-in uses, and a Main that loads the plug-in, shows its window and starts it.
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Obsalin.Shared;

namespace Obsalin.Shared
{
	public interface IPlugin2
	{
		string Name();
		FrmTemplate PluginForm();
		Task Start();
		void Stop();
		void ResetCount();
	}

	public class Account
	{
		public string Code { get; set; }
		public string Id { get; set; }
	}

	public class FrmTemplate : Form
	{
		public FrmTemplate(Account account, object frmMenu, Form plugin)
		{
			ClientSize = plugin.ClientSize;
			plugin.TopLevel = false;
			plugin.FormBorderStyle = FormBorderStyle.None;
			plugin.Dock = DockStyle.Fill;
			Controls.Add(plugin);
			plugin.Show();
		}
	}
}

namespace Obsalin
{
	public class FrmWithCallBack : Form
	{
	}

	public class CT
	{
		public string Start { get; } = "Start";
		public string Stop { get; } = "Stop";
	}

	public class BaseConfig<T> where T : new()
	{
		public static T Current { get; } = new T();
	}

	static class Program
	{
		static void Main(string[] args)
		{
			var dll = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dubicars.dll"));
			var account = new Account { Code = args[0], Id = args[1] };
			var plugin = (IPlugin2)Activator.CreateInstance(dll.GetType("Obsalin.AppPlugin"), account, new Form());
			var form = plugin.PluginForm();
			form.Text = plugin.Name();
			form.Shown += async (sender, e) => await plugin.Start();
			form.FormClosing += (sender, e) => plugin.Stop();
			Application.Run(form);
		}
	}
}
