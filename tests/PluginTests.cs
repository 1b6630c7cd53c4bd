/*
 * Tests the plug-in end to end through its session file. Each test writes pages and a T_1.json
 * holding config and targets. It runs the plug-in on one shared UI thread and pumps messages until
 * the run ends. Then it reads the saved file back to check stage, counts, leads and logs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Obsalin;
using Obsalin.Shared;
using Xunit;

public class PluginTests
{
	// One UI thread for all tests, as in the host: Mono's WinForms posts awaits to the first it saw.
	private static readonly Control Ui = StartUi();

	/// <summary>
	/// Each test gets a fresh temporary directory, so session files and pages never carry over
	/// between tests; a.html pads its title with spaces and has a tel link, and b.html has no
	/// phone.
	/// </summary>
	public PluginTests()
	{
		Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName);
		File.WriteAllText("a.html", "<h1> Car A </h1><a href='tel:+9715'>call</a>");
		File.WriteAllText("b.html", "<h1>Car B</h1>");
	}

	private static Control StartUi()
	{
		Control ui = null;
		var ready = new ManualResetEvent(false);
		// The control gets its handle before ready is set, so Invoke has a target; background
		// keeps the loop from holding the process open.
		new Thread(() => { ui = new Control(); ui.CreateControl(); ready.Set(); Application.Run(); }) { IsBackground = true }.Start();
		ready.WaitOne();
		return ui;
	}

	private static string Url(string page) => new Uri(Path.GetFullPath(page)).AbsoluteUri;

	/// <summary>
	/// The file is named from account code T and id 1; cfg comes after the zero intervals so it can
	/// override them.
	/// </summary>
	private static void SaveTargets(string cfg, params string[] pages) => File.WriteAllText("T_1.json",
		"{'LastProcess':'Detail','Cfg':{'IntervalDetailMin':0,'IntervalDetailMax':0," + cfg + "},'Targets':["
		+ string.Join(",", pages.Select(page => "{'Url':'" + Url(page) + "'}")) + "]}");

	private static JObject Saved() => JObject.Parse(File.ReadAllText("T_1.json"));

	/// <summary>
	/// Insert, update and ignored counts, for example "2 1 1".
	/// </summary>
	private static string Counts(JObject saved) => $"{saved["JmlInsert"]} {saved["JmlUpdate"]} {saved["JmlIgnored"]}";

	/// <summary>
	/// Invoke blocks the test thread until body returns on the UI thread, with the plug-in form
	/// already shown.
	/// </summary>
	private static void Run(Action<AppPlugin> body) => Ui.Invoke((Action)(() =>
	{
		var plugin = new AppPlugin(new Account { Code = "T", Id = "1" }, new Form());
		plugin.PluginForm().Show();
		body(plugin);
	}));

	// Handles the UI thread's messages while busy holds; by default until InitPrintLog ends the run.
	private static JObject Pump(AppPlugin plugin, Func<AppSession, bool> busy = null)
	{
		// The 30-second cap makes a stuck run fail its assertions instead of hanging.
		var end = DateTime.UtcNow.AddSeconds(30);
		while ((busy ?? (session => session.IsStopScroll))(plugin.FrmPlugin.Session) && DateTime.UtcNow < end) Application.DoEvents();
		return Saved();
	}

	[Fact]
	public void StartResumesTheDetailStage()
	{
		// The expected "2 1 1" follows from these targets: a and b inserted, the repeated a
		// updated, and the missing page ignored and logged.
		SaveTargets("", "a.html", "b.html", "a.html", "none.html");
		Run(plugin =>
		{
			// Start returns at once; the run goes on through the messages that Pump handles.
			Assert.True(plugin.Start().IsCompleted);
			var saved = Pump(plugin);
			Assert.Equal("", (string)saved["LastProcess"]);
			Assert.Empty(saved["Targets"]);
			Assert.Equal("2 1 1", Counts(saved));
			Assert.Equal(DateTimeKind.Utc, ((DateTime)saved["LastUpdate"]).Kind);
			Assert.Equal(new[] { Url("a.html") + " Car A +9715", Url("b.html") + " Car B " },
				saved["Results"].Select(lead => lead["Url"] + " " + lead["Name"] + " " + lead["Phone"]));
			Assert.StartsWith(Url("none.html"), (string)saved["Logs"].Single()["Message"]);
			Assert.Matches("^T.*1$", plugin.Name());
			plugin.ResetCount();
			Assert.Equal("0 0 0", Counts(Saved()));
			plugin.Stop();
			Assert.True(plugin.FrmPlugin.IsDisposed);
		});
	}

	[Fact]
	public void ARunStoppedByStartStopOrByClosingResumesAtTheNextStart()
	{
		// One-second waits keep the run slow enough to stop after a single target.
		SaveTargets("'IntervalDetailMin':1,'IntervalDetailMax':1", "a.html", "b.html", "none.html");
		Func<JObject, string> stage = saved => saved["LastProcess"] + " " + saved["Targets"].Count();
		Run(plugin =>
		{
			plugin.Start();
			// Clicking Start while running stops the run, so the session saves with two targets
			// left.
			Pump(plugin, session => session.Targets.Count == 3);
			var proses = typeof(FrmDubicarsCom).GetField("BtnProses", BindingFlags.NonPublic | BindingFlags.Instance);
			((Button)proses.GetValue(plugin.FrmPlugin)).PerformClick();
			Assert.Equal("Detail 2", stage(Pump(plugin)));
		});
		Run(plugin =>
		{
			plugin.Start();
			Pump(plugin, session => session.Targets.Count == 2);
			plugin.Stop();
			Assert.Equal("Detail 1", stage(Saved()));
		});
		Run(plugin =>
		{
			plugin.Start();
			var saved = Pump(plugin);
			// Counts add up over all three runs: a and b inserted, none.html ignored.
			Assert.Equal(" 0", stage(saved));
			Assert.Equal("2 0 1", Counts(saved));
		});
	}

	[Fact]
	public void StartFaultsOnASessionFileThatIsNotJson()
	{
		// An unreadable session file shows up as a faulted task, not as a thrown exception.
		File.WriteAllText("T_1.json", "not json");
		Run(plugin => Assert.True(plugin.Start().IsFaulted));
	}

	[Fact]
	public void SaveOnlyHasPhoneKeepsNoLeadWithoutPhone()
	{
		// b.html comes first and has no phone, so it is counted as ignored.
		SaveTargets("'IsSaveOnlyHasPhone':true", "b.html", "a.html");
		Run(plugin =>
		{
			plugin.Start();
			var saved = Pump(plugin);
			Assert.Equal(Url("a.html"), (string)saved["Results"].Single()["Url"]);
			Assert.Equal("1 0 1", Counts(saved));
		});
	}

	[Fact]
	public void SertGivesOtherAssembliesNull()
	{
		var sert = typeof(AppPlugin).Assembly.GetType("Module1").GetMethod("SERT");
		Assert.Null(sert.Invoke(null, new object[] { "abc", 1 }));
	}

	[Fact]
	public void SetDataKeepsTheCallersLists()
	{
		// SetData stores the list passed in, not a copy, and leaves a null Logs as null.
		var session = new AppSession("T", "1", new AppSettings());
		var results = new List<Lead>();
		session.SetData(results, null);
		Assert.Same(results, session.Results);
		Assert.Null(session.Logs);
	}
}
