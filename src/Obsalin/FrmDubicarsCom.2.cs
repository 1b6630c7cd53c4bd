using System.Windows.Forms;
using AngleSharp.Common;
using AngleSharp.Html.Parser;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmDubicarsCom : FrmWithCallBack
    {
    }
}
