/*
 * Partial form code that switches the form between a running state and an idle state. BindControl
 * resumes a run when the session's last process is the detail step: it locks the inputs, shows
 * progress, turns BtnProses into a stop button, starts both save timers and calls GetDetail.
 * InitPrintLog undoes that and saves the session. The Session flags IsProcessing and IsStopScroll
 * carry the running state between these methods.
 */
using Mapster;

namespace Obsalin
{
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Microsoft.Web.WebView2.Core;
    using Newtonsoft.Json;
    using Obsalin;
    using Sunny.UI;
    using Serenity.Services;

    public partial class FrmDubicarsCom : FrmWithCallBack
    {
        private void BindControl()
        {
            // The continue button is hidden whether or not a run is resumed.
            BtnContinue.Visible = false;
            // Any other last process leaves the controls as they already are.
            if (Session.LastProcess == AppSessionHelper.Detail)
            {
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = true;
                BtnExportToExcel.Visible = false;
                Session.IsProcessing = true;
                Session.IsStopScroll = true;
                BtnProses.Text = BaseConfig<CT>.Current.Stop;
                BtnProses.Enabled = true;
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;
                GetDetail();
            }
        }
        private void InitTimerWaiting()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        private void InitBrowser()
        {
            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
            {
                // StringSplitOptions.None keeps empty entries, so a doubled or trailing separator
                // passes empty filters through.
                var filterUrls = Session.Cfg.FilterUrls.Split(new[] { "¥" }, StringSplitOptions.None);
                Browser.InitFilterUrl(filterUrls, CoreWebView2WebResourceContext.All);
            }
        }

        private void InitPrintLog()
        {
            Session.IsStopScroll = false;
            Session.IsProcessing = false;
            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;


            BtnProses.Text = BaseConfig<CT>.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;
            // Export is offered only when the run produced at least one result.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;

            // The timestamp is set before SaveSession so the saved session includes it.
            Session.LastUpdate = DateTime.UtcNow;
            SaveSession(false);
        }

        private void PrintLogOnTask()
        {
            // Each call advances the progress bar by exactly one step.
            Progres.Value += 1;
        }
    }
}
