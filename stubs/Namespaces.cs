// Stand-ins for libraries that are not served here and of which the plug-in uses nothing but the
// namespace: Serenity.Services and WebView2.DevTools.Dom. Compiled into the plug-in.
namespace Serenity.Services { }
namespace WebView2.DevTools.Dom { }
