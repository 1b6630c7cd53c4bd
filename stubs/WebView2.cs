// Stand-in for the WebView2 browser control, which needs the Edge runtime that Mono lacks: only
// the members the plug-in calls. It renders nothing and keeps the filters it is given.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
	public enum CoreWebView2WebResourceContext { All }

	public class CoreWebView2WebResourceRequestedEventArgs : EventArgs
	{
		public object Response { get; set; }
	}

	public class CoreWebView2Environment
	{
		public object CreateWebResourceResponse(System.IO.Stream content, int statusCode, string reasonPhrase, string headers) => statusCode;
	}

	public class CoreWebView2
	{
		public List<string> Filters { get; } = new List<string>();
		public CoreWebView2Environment Environment { get; } = new CoreWebView2Environment();
		public event EventHandler<CoreWebView2WebResourceRequestedEventArgs> WebResourceRequested;

		public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext context) => Filters.Add(uri);
	}
}

namespace Microsoft.Web.WebView2.WinForms
{
	public class WebView2 : System.Windows.Forms.Control
	{
		public CoreWebView2 CoreWebView2 { get; } = new CoreWebView2();

		public Task EnsureCoreWebView2Async() => Task.CompletedTask;
	}
}
