// Stand-in for Internet Explorer's MSHTML document (mshtml.HTMLDocumentClass), which exists only
// on Windows: it holds the page title that the AxWebBrowser stand-in read.
namespace mshtml
{
    public class HTMLDocumentClass
    {
        public string title;
    }
}
