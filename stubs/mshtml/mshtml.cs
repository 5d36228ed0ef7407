// Stand-in of the mshtml COM interop types (the Internet Explorer document model behind the WPF
// WebBrowser), which this registry does not serve: the members IDSPaletteView uses, as plain
// interfaces. The browser control they describe does not run here.
namespace mshtml
{
    public interface IHTMLElement
    {
        string id { get; set; }

        string tagName { get; }

        string innerText { get; set; }

        IHTMLElement parentElement { get; }

        void scrollIntoView(object varargStart);
    }

    public interface IHTMLEventObj
    {
        IHTMLElement srcElement { get; }
    }

    public interface HTMLDocument
    {
        IHTMLElement getElementById(string v);
    }
}
