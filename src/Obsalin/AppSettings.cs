/*
 * Plain settings object holding credentials, phone format and filter strings, a URL filter string,
 * a save-only-with-phone flag and three min/max interval pairs; the constructor supplies every
 * default, taking three strings from Module1.SERT.
 */
using Obsalin.Pages;

namespace Obsalin
{
	public class AppSettings
	{
		public string PhoneFormat { get; set; }
		public string FilterPhoneInitial { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
		public bool IsSaveOnlyHasPhone { get; set; }

		/// <summary>
		/// Each interval is a Min/Max pair that defaults to 1 and 5; nothing here enforces Min
		/// &lt;= Max.
		/// </summary>
		public int IntervalListMin { get; set; }
		public int IntervalListMax { get; set; }
		public int IntervalNextPageMin { get; set; }
		public int IntervalNextPageMax { get; set; }
		public int IntervalDetailMin { get; set; }
		public int IntervalDetailMax { get; set; }

		public string FilterUrls { get; set; }

		public AppSettings()
		{
			// Credentials start as empty strings rather than null.
			Username = "";
			Password = "";
			PhoneFormat = Module1.SERT("k8a7k0bf7k9b0a70f8b58a6b18c44f564");
			FilterPhoneInitial = Module1.SERT("b512467fk126bd81e260dkfd1a64d25");
			IsSaveOnlyHasPhone = false;

			IntervalListMin = 1;
			IntervalListMax = 5;
			IntervalNextPageMin = 1;
			IntervalNextPageMax = 5;
			IntervalDetailMin = 1;
			IntervalDetailMax = 5;
			FilterUrls = Module1.SERT("ke44f9dab1f067de53607075fb7422549");
		}
	}
}
