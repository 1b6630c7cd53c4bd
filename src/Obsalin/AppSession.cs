/*
 * Holds one account's scraping state: settings, the queue of targets still to visit, the leads
 * gathered, log entries, and the insert, update and ignore counters. Every member is a public
 * settable property, so the whole object round-trips through JSON, and a saved run can resume
 * where it stopped.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    public class AppSession
    {
        /// <summary>
        /// Starts empty. The lists are created here so callers can add to them at once, the
        /// counters are zero, and paging begins at 1.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {


            this.Code = code;
            this.Name = name;
            this.LastProcess = "";
            this.SearchKeyword = "";
            this.Category = "";
            this.TargetLimit = 10;
            this.IsDebug = false;
            this.IsLoadImage = false;
            this.Page = 1;
            this.ScrollKe = 1;
            this.IsProcessing = false;
            this.IsStopScroll = false;
            this.Cfg = cfg;
            this.Targets = new List<LeadTarget>();
            this.Results = new List<Lead>();
            this.Logs = new List<Log>();
            this.ListIds = new List<string>();
            this.ListIdsStr = new List<string>();
            this.JmlInsert = 0;
            this.JmlUpdate = 0;
            this.JmlIgnored = 0;
            // LastUpdate is in UTC.
            this.LastUpdate = DateTime.UtcNow;
        }
        public string Code { get; set; }
        public string Name { get; set; }
        public string LastProcess { get; set; }
        public string SearchKeyword { get; set; }
        public string Category { get; set; }
        public int TargetLimit { get; set; }
        public bool IsDebug { get; set; }
        public bool IsLoadImage { get; set; }
        public int Page { get; set; }
        public int ScrollKe { get; set; }
        /// <summary>
        /// Serves as the run flag. The detail loop keeps going only while this is true, so setting
        /// it to false stops the run after the current target.
        /// </summary>
        public bool IsProcessing { get; set; }
        public bool IsStopScroll { get; set; }
        public AppSettings Cfg { get; set; }
        public List<LeadTarget> Targets { get; set; }
        public List<Lead> Results { get; set; }
        public List<Log> Logs { get; set; }
        public List<string> ListIds { get; set; }
        public List<string> ListIdsStr { get; set; }
        public int JmlInsert { get; set; }
        public int JmlUpdate { get; set; }
        public int JmlIgnored { get; set; }
        public DateTime LastUpdate { get; set; }

        /// <summary>
        /// Takes the given lists by reference rather than copying them, so anything that still
        /// holds the old Results list no longer sees changes. It also stamps LastUpdate.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            this.Results = results;
            this.Logs = logs;
            this.LastUpdate = DateTime.UtcNow;
        }

    }
}
