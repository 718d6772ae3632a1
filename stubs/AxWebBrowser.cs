// Stand-in for Internet Explorer's web-browser ActiveX control (AxSHDocVw.AxWebBrowser), which
// exists only on Windows. It holds just the members that Form1 uses: Navigate fetches the page
// over HTTP, reads its <title> into Document and raises TitleChange. A page that cannot be
// fetched gives an empty title.
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxSHDocVw
{
    public delegate void DWebBrowserEvents2_TitleChangeEventHandler(object sender, DWebBrowserEvents2_TitleChangeEvent e);

    public class DWebBrowserEvents2_TitleChangeEvent
    {
    }

    public class AxWebBrowser : Control, ISupportInitialize
    {
        public ContainerControl ContainingControl;
        public AxHost.State OcxState;
        public object Document;
        public event DWebBrowserEvents2_TitleChangeEventHandler TitleChange;

        public void BeginInit() { }
        public void EndInit() { }

        public void Navigate(string url, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
        {
            string title = "";
            try
            {
                // An address typed without a scheme is taken as http, as a browser does.
                if (url.IndexOf("://") < 0)
                {
                    url = "http://" + url;
                }
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = 15000;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    Match m = Regex.Match(reader.ReadToEnd(), "<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    if (m.Success)
                    {
                        title = WebUtility.HtmlDecode(m.Groups[1].Value).Trim();
                    }
                }
            }
            catch (Exception)
            {
                // Unreachable or malformed address: the title stays empty.
            }
            Document = new mshtml.HTMLDocumentClass { title = title };
            if (TitleChange != null)
            {
                TitleChange(this, new DWebBrowserEvents2_TitleChangeEvent());
            }
        }
    }
}
