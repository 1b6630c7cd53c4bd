/*
 * Declares two empty namespaces and plain property-bag types for scraping leads: targets to visit,
 * leads found, log lines and lead lists.
 */
namespace Obsalin.AA_701dubicarscom { }
namespace Obsalin.Pages { }

namespace Obsalin
{
	public class LeadTarget
	{
		public string Url { get; set; }
	}

	public class Lead
	{
		public string Url { get; set; }
		public string Name { get; set; }
		public string Phone { get; set; }
	}

	public class Log
	{
		public string Message { get; set; }
	}

	public class OlxUserData
	{
	}

	public class LeadResult
	{
		public System.Collections.Generic.List<Lead> Datas { get; set; }
	}

	public static class AppSessionHelper
	{
		/// <summary>
		/// Same text the tests write as LastProcess to resume the detail stage.
		/// </summary>
		public const string Detail = "Detail";
	}
}
