/*
 * Runs a detail pass over queued target pages. Each URL is downloaded, and its heading and tel:
 * link are parsed into a lead, which is then inserted, updated or skipped before the next randomly
 * timed request. Start loads the session from a per-account JSON file, and timers, settings
 * changes, counter resets and closing write it back. Result.Datas is the same list as
 * Session.Results, so leads added here are saved with the session.
 */
using System.Windows.Forms;
using AngleSharp.Common;
using AngleSharp.Html.Parser;
using WebView2.DevTools.Dom;
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Obsalin.Shared;

namespace Obsalin
{
    public partial class FrmDubicarsCom : FrmWithCallBack
    {
        private readonly string sessionFile;
        private readonly Random random = new Random();
        private int waitSeconds;
        public AppSession Session { get; private set; }
        public LeadResult Result { get; } = new LeadResult();

        public FrmDubicarsCom(Account account, dynamic frmMenu)
        {
            InitializeComponent();
            // The file name is relative, so it resolves against the working directory. For
            // example, code A and id 7 give A_7.json.
            sessionFile = account.Code + "_" + account.Id + ".json";
            Session = new AppSession(account.Code, account.Id, new AppSettings());
            Result.Datas = Session.Results;
        }

        public void Start()
        {
            if (File.Exists(sessionFile))
            {
                // The loaded session replaces the one the constructor built, so Result.Datas must
                // be bound again next.
                Session = JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(sessionFile));
            }
            Result.Datas = Session.Results;
            InitBrowser();
            InitTimerWaiting();
            BindControl();
        }

        public void ResetCount()
        {
            Session.JmlInsert = Session.JmlUpdate = Session.JmlIgnored = 0;
            SaveSession(false);
        }

        // Every caller passes false: the flag changes nothing.
        public void SaveSession(bool _) => File.WriteAllText(sessionFile, JsonConvert.SerializeObject(Session, Formatting.Indented));

        private async void GetDetail()
        {
            Progres.Value = 0;
            Progres.Maximum = Session.Targets.Count;
            // The loop always works on the head of the queue and removes it afterwards, whether
            // the fetch succeeded or failed. A stopped run therefore keeps only the unvisited
            // targets.
            while (Session.IsProcessing && Session.Targets.Count > 0)
            {
                var target = Session.Targets[0];
                try
                {
                    var page = new HtmlParser().ParseDocument(await new WebClient().DownloadStringTaskAsync(target.Url));
                    var lead = new Lead { Url = target.Url, Name = page.QuerySelector("h1")?.TextContent.Trim() };
                    // Takes the first tel: link and drops its four-character scheme, so tel:12345
                    // gives 12345.
                    lead.Phone = page.QuerySelector("a[href^='tel:']")?.GetAttribute("href").Substring(4);
                    var index = Result.Datas.FindIndex(data => data.Url == lead.Url);
                    // The phone filter is checked before the duplicate check. A revisited page
                    // with no phone therefore leaves the stored lead untouched and counts as
                    // ignored.
                    if (Session.Cfg.IsSaveOnlyHasPhone && string.IsNullOrEmpty(lead.Phone))
                        Session.JmlIgnored++;
                    else if (index >= 0)
                    {
                        Result.Datas[index] = lead;
                        Session.JmlUpdate++;
                    }
                    else
                    {
                        Result.Datas.Add(lead);
                        Session.JmlInsert++;
                    }
                }
                catch (Exception ex)
                {
                    Session.Logs.Add(new Log { Message = target.Url + ": " + ex.Message });
                    Session.JmlIgnored++;
                }
                Session.Targets.Remove(target);
                PrintLogOnTask();
                if (Session.IsProcessing && Session.Targets.Count > 0)
                {
                    // Random.Next excludes its upper bound, hence the + 1. With a 3 to 5 range,
                    // the wait is 3, 4 or 5 seconds.
                    waitSeconds = random.Next(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax + 1);
                    Waiting.Text = waitSeconds + " s";
                    Waiting.Visible = true;
                    TimerWaiting.Start();
                    // The run flag is checked again only after this delay, so a stop request
                    // during the wait takes effect once the wait elapses.
                    await Task.Delay(waitSeconds * 1000);
                    InitTimerWaiting();
                }
            }
            // Closing saved the session already; a form closed mid-run neither saves nor shows more.
            if (IsDisposed) return;
            // LastProcess is cleared only when the queue is empty, so it stays set after a stop
            // that leaves targets behind.
            if (Session.Targets.Count == 0) Session.LastProcess = "";
            InitPrintLog();
        }

        private void BtnProses_Click(object sender, EventArgs e)
        {
            if (Session.IsProcessing)
            {
                // Stopping only lowers the flag, and the running loop sees it at its next check.
                Session.IsProcessing = false;
                BtnProses.Enabled = false;
                return;
            }
            Session.LastProcess = AppSessionHelper.Detail;
            BindControl();
        }

        private void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            using (var setting = new FrmDubicarsComSetting(Session.Cfg))
            {
                setting.ShowDialog();
            }
            SaveSession(false);
        }

        private void TimerWaiting_Tick(object sender, EventArgs e) => Waiting.Text = --waitSeconds + " s";

        private void TimerSaveSetting_Tick(object sender, EventArgs e) => SaveSession(false);

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A save happens here only when a pass is running, after the flag is lowered, so the
            // saved session does not record a run in progress.
            if (Session.IsProcessing)
            {
                Session.IsProcessing = false;
                SaveSession(false);
            }
            base.OnFormClosing(e);
        }
    }

    public static class WebView2Extensions
    {
        /// <summary>
        /// Answers every request matching the given patterns with an empty 403 response, so those
        /// resources never load. The core is awaited first because the filters live on
        /// CoreWebView2.
        /// </summary>
        public static async Task InitFilterUrl(this Microsoft.Web.WebView2.WinForms.WebView2 browser, string[] urls, CoreWebView2WebResourceContext context)
        {
            await browser.EnsureCoreWebView2Async();
            foreach (var url in urls) browser.CoreWebView2.AddWebResourceRequestedFilter(url, context);
            browser.CoreWebView2.WebResourceRequested += (sender, e) =>
                e.Response = browser.CoreWebView2.Environment.CreateWebResourceResponse(null, 403, "Blocked", "");
        }
    }
}
