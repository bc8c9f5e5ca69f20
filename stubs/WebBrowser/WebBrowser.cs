// Stand-in for System.Windows.Forms.WebBrowser: Mono's needs a Gecko or WebKit engine that no Debian package
// supplies, so its pages stay blank. This is no renderer: a read-only, scrollable text box that shows a local
// page (a "file:" address, the path after it taken as is, so MONO_IOMAP maps its backslashes) as plain text,
// tags dropped, a line per row, paragraph or heading, cells split by tabs. Any other address shows nothing and
// is not fetched. Only the members the help dialog uses. Compiled into Misc; wins over the framework's (CS0436).
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace System.Windows.Forms
{
    internal class WebBrowser : TextBox
    {
        public WebBrowser()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Vertical;
        }

        public Uri Url
        {
            set { Navigate(value.OriginalString); }
        }

        public void Navigate(string strUrl)
        {
            string strPath = strUrl.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? strUrl.Substring(5) : null;
            Text = strPath != null && File.Exists(strPath) ? PlainText(File.ReadAllText(strPath)) : "";
            Select(0, 0); // the caret at the top: the first focus then selects nothing
        }

        private static string PlainText(string strHtml)
        {
            string strText = Regex.Replace(strHtml, @"<head.*?</head>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            strText = Regex.Replace(strText, @"\s+", " ");
            strText = Regex.Replace(strText, @"</t[dh]>", "\t", RegexOptions.IgnoreCase);
            strText = Regex.Replace(strText, @"<br\s*/?>|</(p|h\d|tr|table)>", "\n", RegexOptions.IgnoreCase);
            strText = WebUtility.HtmlDecode(Regex.Replace(strText, "<[^>]*>", ""));
            return Regex.Replace(strText, @"[ \t]*\n[ \t]*", "\r\n").Trim();
        }
    }
}
