/*
 * Holds the state of one run: search settings, page and scroll position, found targets and
 * results, logs, seen ids, and counts of inserted, updated and ignored records. The constructor
 * gives every member a start value, so no list is null on a fresh session. SetData later replaces
 * the results and logs as a whole and stamps the time.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
	public class AppSession
	{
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
		/// Page and ScrollKe both start at 1, and the three counters start at 0.
		/// </summary>
		public AppSession(string code, string name, AppSettings cfg)
		{
			Code = code;
			Name = name;
			LastProcess = "";
			SearchKeyword = "";
			Category = "";
			TargetLimit = 10;
			IsDebug = false;
			IsLoadImage = false;
			Page = 1;
			ScrollKe = 1;
			IsProcessing = false;
			IsStopScroll = false;
			Cfg = cfg;
			Targets = new List<LeadTarget>();
			Results = new List<Lead>();
			Logs = new List<Log>();
			ListIds = new List<string>();
			ListIdsStr = new List<string>();
			JmlInsert = 0;
			JmlUpdate = 0;
			JmlIgnored = 0;
			LastUpdate = DateTime.UtcNow;
		}

		/// <summary>
		/// Assigns the given lists by reference instead of merging them, so earlier Results and
		/// Logs are dropped.
		/// </summary>
		public void SetData(List<Lead> results, List<Log> logs)
		{
			Results = results;
			Logs = logs;
			LastUpdate = DateTime.UtcNow;
		}

	}
}
