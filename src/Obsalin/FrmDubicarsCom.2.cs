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
        public AppSession Session { get; private set; }
        public LeadResult Result { get; } = new LeadResult();

        public FrmDubicarsCom(Account account, dynamic frmMenu)
        {
            InitializeComponent();
            sessionFile = account.Code + "_" + account.Id + ".json";
            Session = new AppSession(account.Code, account.Id, new AppSettings());
        }

        public void Start()
        {
            if (File.Exists(sessionFile))
            {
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
            while (Session.IsProcessing && Session.Targets.Count > 0)
            {
                var target = Session.Targets[0];
                try
                {
                    var page = new HtmlParser().ParseDocument(await new WebClient().DownloadStringTaskAsync(target.Url));
                    var lead = new Lead { Url = target.Url, Name = page.QuerySelector("h1")?.TextContent.Trim() };
                    lead.Phone = page.QuerySelector("a[href^='tel:']")?.GetAttribute("href").Substring(4);
                    var index = Result.Datas.FindIndex(data => data.Url == lead.Url);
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
            }
            if (Session.Targets.Count == 0) Session.LastProcess = "";
            InitPrintLog();
        }
    }

    public static class WebView2Extensions
    {
        public static async Task InitFilterUrl(this Microsoft.Web.WebView2.WinForms.WebView2 browser, string[] urls, CoreWebView2WebResourceContext context)
        {
            await browser.EnsureCoreWebView2Async();
            foreach (var url in urls) browser.CoreWebView2.AddWebResourceRequestedFilter(url, context);
            browser.CoreWebView2.WebResourceRequested += (sender, e) =>
                e.Response = browser.CoreWebView2.Environment.CreateWebResourceResponse(null, 403, "Blocked", "");
        }
    }
}
