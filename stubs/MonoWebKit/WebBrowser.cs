// Stand-in browser engine for Mono's System.Windows.Forms.WebBrowser (Mono ships none).
// Mono loads it when MONO_BROWSER_ENGINE=webkit: the assembly mono-webkit, type Mono.WebKit.WebBrowser.
// It fetches pages over HTTP, keeps a plain element tree (no script, no layout, no drawing),
// submits forms and follows redirects. When MALLSITES_URL is set (the base address of the
// sign-in stand-in, stubs/MallSites), every request for scheme://host/path?query goes to
// MALLSITES_URL/scheme/host/path?query, and the document keeps the original address.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Exception = System.Exception;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        SynchronizationContext ui;
        Page page;
        int generation;
        readonly CookieContainer cookies = new CookieContainer();

        internal static Exception NS() { return new NotSupportedException(); }

        public bool Load(IntPtr handle, int width, int height)
        {
            // Load runs on the thread that made the WebBrowser: page events are raised there.
            ui = new System.Windows.Forms.WindowsFormsSynchronizationContext();
            return true;
        }

        public bool Initialized { get { return true; } }
        public IDocument Document { get { return page == null ? null : new Document(page, null); } }
        public INavigation Navigation { get { return this; } }
        public IWindow Window { get { return null; } }
        public bool Offline { get; set; }

        public void Activate() { }
        public void Deactivate() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Resize(int width, int height) { }
        public void Shutdown() { generation++; }
        /// <summary>
        /// Scripts never run here, while a real engine evaluates the script in the page.
        /// </summary>
        public void ExecuteScript(string script) { throw NS(); }
        /// <summary>
        /// Rendering given content is not supported, while a real engine shows it.
        /// </summary>
        public void Render(byte[] data) { throw NS(); }
        public void Render(string html) { throw NS(); }
        public void Render(string html, string uri, string contentType) { throw NS(); }

        // INavigation
        public void Go(string url) { Go(url, LoadFlags.None); }
        public void Go(string url, LoadFlags flags)
        {
            if (!Regex.IsMatch(url, "^[a-zA-Z][a-zA-Z0-9+.-]*://"))
            {
                url = "http://" + url;
            }
            Load(new Uri(url), null);
        }
        public void Go(int index) { throw NS(); }
        public void Go(int index, bool relative) { throw NS(); }
        /// <summary>
        /// No history is kept, so Back and Forward always fail, where a browser engine steps
        /// through the visited pages.
        /// </summary>
        public bool Back() { return false; }
        public bool Forward() { return false; }
        public void Home() { throw NS(); }
        public void Reload() { throw NS(); }
        public void Reload(ReloadOption option) { throw NS(); }
        /// <summary>
        /// Stop only makes the pending load's result be dropped when it arrives; the HTTP request
        /// itself still runs to its end, unlike a real engine, which cancels the load.
        /// </summary>
        public void Stop() { generation++; }
        public bool CanGoBack { get { return false; } }
        public bool CanGoForward { get { return false; } }
        public int HistoryCount { get { return 0; } }

        /// <summary>Fetches the address in the background and shows the page on the UI thread.</summary>
        internal void Load(Uri url, string post)
        {
            int gen = ++generation;
            Task.Run(() => Fetch(url, post)).ContinueWith(t => ui.Post(_ =>
            {
                if (gen != generation) return;
                page = t.Result;
                page.Browser = this;
                string uri = page.Url.AbsoluteUri;
                // LoadStarted and LoadFinished are raised together only once the whole page has
                // arrived, and no commit, progress, status or navigation-requested events are
                // raised, whereas a browser engine raises LoadStarted as the load begins and
                // reports progress along the way.
                if (LoadStarted != null) LoadStarted(this, new LoadStartedEventArgs(uri, ""));
                if (LoadFinished != null) LoadFinished(this, new LoadFinishedEventArgs(uri));
            }, null));
        }

        Page Fetch(Uri url, string post)
        {
            try
            {
                for (int hops = 0; ; hops++)
                {
                    HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Route(url));
                    req.AllowAutoRedirect = false;
                    req.CookieContainer = cookies;
                    req.Timeout = 30000;
                    if (post != null)
                    {
                        byte[] body = Encoding.UTF8.GetBytes(post);
                        req.Method = "POST";
                        req.ContentType = "application/x-www-form-urlencoded";
                        using (Stream s = req.GetRequestStream()) s.Write(body, 0, body.Length);
                    }
                    HttpWebResponse res;
                    try { res = (HttpWebResponse)req.GetResponse(); }
                    catch (WebException e) when (e.Response != null) { res = (HttpWebResponse)e.Response; }
                    using (res)
                    {
                        string location = res.Headers["Location"];
                        if ((int)res.StatusCode / 100 == 3 && location != null && hops < 10)
                        {
                            url = new Uri(url, location);
                            post = null;
                            continue;
                        }
                        Encoding enc = Encoding.UTF8;
                        try { if (!string.IsNullOrEmpty(res.CharacterSet)) enc = Encoding.GetEncoding(res.CharacterSet); } catch (ArgumentException) { }
                        using (StreamReader sr = new StreamReader(res.GetResponseStream(), enc))
                        {
                            return new Page(url, sr.ReadToEnd());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                return new Page(url, "<html><head><title>エラー</title></head><body>" + WebUtility.HtmlEncode(e.Message) + "</body></html>");
            }
        }

        /// <summary>The address actually requested: the original one, or the stand-in's.</summary>
        static Uri Route(Uri url)
        {
            string sites = Environment.GetEnvironmentVariable("MALLSITES_URL");
            if (string.IsNullOrEmpty(sites)) return url;
            return new Uri(sites.TrimEnd('/') + "/" + url.Scheme + "/" + url.Authority + url.PathAndQuery);
        }

        public event AlertEventHandler Alert;
        public event ContextMenuEventHandler ContextMenuShown;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event EventHandler Focus;
        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;
        public event LoadStartedEventHandler LoadStarted;
        public event NavigationRequestedEventHandler NavigationRequested;
        public event ProgressChangedEventHandler ProgressChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event StatusChangedEventHandler StatusChanged;
    }

    /// <summary>One loaded page: its original address and its element tree.</summary>
    class Page
    {
        internal readonly Uri Url;
        internal readonly Element Root;
        internal WebBrowser Browser;

        static readonly Regex Token = new Regex(@"<!--.*?-->|<![^>]*>|</\s*([a-zA-Z0-9]+)[^>]*>|<([a-zA-Z][a-zA-Z0-9]*)((?:[^>""']|""[^""]*""|'[^']*')*)>|[^<]+|<", RegexOptions.Singleline);
        static readonly Regex Attr = new Regex(@"([^\s=/>]+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+)))?");
        static readonly string[] Void = { "input", "br", "img", "meta", "link", "hr", "area", "base", "col", "embed", "param", "source", "wbr" };

        internal Page(Uri url, string html)
        {
            Url = url;
            Root = new Element(this, "html");
            Element current = Root;
            string raw = null;
            foreach (Match m in Token.Matches(html))
            {
                // Text inside script and style elements is dropped rather than kept as a child as
                // in a browser's DOM, so their InnerText is empty.
                if (raw != null)
                {
                    // script と style の中身は読まない
                    if (m.Groups[1].Success && m.Groups[1].Value.ToLowerInvariant() == raw) { current = current.ParentElement; raw = null; }
                    continue;
                }
                if (m.Groups[2].Success)
                {
                    string tag = m.Groups[2].Value.ToLowerInvariant();
                    if (tag == "html" && current == Root) continue;
                    Element el = new Element(this, tag);
                    foreach (Match a in Attr.Matches(m.Groups[3].Value))
                    {
                        string v = a.Groups[2].Success ? a.Groups[2].Value : a.Groups[3].Success ? a.Groups[3].Value : a.Groups[4].Value;
                        el.Attrs[a.Groups[1].Value.ToLowerInvariant()] = WebUtility.HtmlDecode(v);
                    }
                    // Elements that HTML closes implicitly, such as p or li, stay open until a
                    // matching end tag, so a second p nests inside the first, unlike the parsing
                    // rules browsers follow.
                    current.Add(el);
                    if (tag == "script" || tag == "style") { current = el; raw = tag; }
                    else if (!Void.Contains(tag) && !m.Value.EndsWith("/>")) current = el;
                }
                else if (m.Groups[1].Success)
                {
                    string tag = m.Groups[1].Value.ToLowerInvariant();
                    for (Element e = current; e != Root; e = e.ParentElement)
                    {
                        if (e.Tag == tag) { current = e.ParentElement; break; }
                    }
                }
                else if (!m.Value.StartsWith("<!"))
                {
                    current.Children.Add(WebUtility.HtmlDecode(m.Value));
                }
            }
        }

        internal Element Body { get { return Root.Descendants().FirstOrDefault(e => e.Tag == "body") ?? Root; } }

        /// <summary>A click on a submit button sends its form.</summary>
        internal void Click(Element el)
        {
            // Only submit-type buttons act on a click: links are not followed and checkboxes or
            // radio buttons are not toggled, unlike in a browser.
            string type = el.GetAttribute("type").ToLowerInvariant();
            if ((el.Tag == "input" && (type == "submit" || type == "image")) || (el.Tag == "button" && type != "button" && type != "reset"))
            {
                Element form = el.Ancestor("form");
                if (form != null) Submit(form, el);
            }
        }

        /// <summary>Sends the form's named fields to its action, as a browser does.</summary>
        internal void Submit(Element form, Element submitter)
        {
            List<string> fields = new List<string>();
            foreach (Element e in form.Descendants())
            {
                // Select elements are never sent, where a browser sends the chosen option of each
                // named select.
                if ((e.Tag != "input" && e.Tag != "textarea" && e.Tag != "button") || !e.HasAttribute("name") || e.HasAttribute("disabled")) continue;
                string type = e.GetAttribute("type").ToLowerInvariant();
                if ((type == "checkbox" || type == "radio") && !e.HasAttribute("checked")) continue;
                if ((type == "submit" || type == "image" || e.Tag == "button") && e != submitter) continue;
                string value = e.Tag == "textarea" ? e.InnerText : e.HasAttribute("value") ? e.GetAttribute("value") : (type == "checkbox" || type == "radio" ? "on" : "");
                // Uri.EscapeDataString writes a space as %20, where browsers encode form data with
                // + for a space.
                fields.Add(Uri.EscapeDataString(e.GetAttribute("name")) + "=" + Uri.EscapeDataString(value));
            }
            string data = string.Join("&", fields);
            Uri action = form.GetAttribute("action") == "" ? Url : new Uri(Url, form.GetAttribute("action"));
            if (form.GetAttribute("method").ToLowerInvariant() == "post")
            {
                Browser.Load(action, data);
            }
            else
            {
                Browser.Load(new UriBuilder(action) { Query = data }.Uri, null);
            }
        }
    }

    /// <summary>Node members that no caller of this engine reaches.</summary>
    public abstract class Node : INode
    {
        public INode AppendChild(INode child) { throw WebBrowser.NS(); }
        /// <summary>
        /// Handlers are accepted but never called, and FireEvent does nothing, because no events
        /// are raised on elements.
        /// </summary>
        public void AttachEventHandler(string eventName, Delegate handler) { }
        public void AttachEventHandler(string eventName, EventHandler handler) { }
        public void DetachEventHandler(string eventName, Delegate handler) { }
        public void DetachEventHandler(string eventName, EventHandler handler) { }
        public void FireEvent(string eventName) { }
        public INode InsertBefore(INode newChild, INode refChild) { throw WebBrowser.NS(); }
        public INode RemoveChild(INode child) { throw WebBrowser.NS(); }
        public INode ReplaceChild(INode newChild, INode oldChild) { throw WebBrowser.NS(); }
        public IntPtr AccessibleObject { get { return IntPtr.Zero; } }
        public IAttributeCollection Attributes { get { throw WebBrowser.NS(); } }
        public INodeList ChildNodes { get { throw WebBrowser.NS(); } }
        public INode FirstChild { get { throw WebBrowser.NS(); } }
        public INode LastChild { get { throw WebBrowser.NS(); } }
        public INode Next { get { throw WebBrowser.NS(); } }
        public INode Previous { get { throw WebBrowser.NS(); } }
        public string Value { get { throw WebBrowser.NS(); } set { throw WebBrowser.NS(); } }
        public abstract string LocalName { get; }
        public abstract IDocument Owner { get; }
        public abstract INode Parent { get; }
        public abstract NodeType Type { get; }
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseOver, MouseUp, OnBlur, OnFocus;
    }

    public class Element : Node, IElement
    {
        internal readonly Page Page;
        internal readonly string Tag;
        internal readonly Dictionary<string, string> Attrs = new Dictionary<string, string>();
        internal readonly List<object> Children = new List<object>();
        internal Element ParentElement;

        internal Element(Page page, string tag) { Page = page; Tag = tag; }

        internal void Add(Element child) { child.ParentElement = this; Children.Add(child); }

        internal IEnumerable<Element> Descendants()
        {
            foreach (Element c in Children.OfType<Element>())
            {
                yield return c;
                foreach (Element d in c.Descendants()) yield return d;
            }
        }

        internal Element Ancestor(string tag)
        {
            Element e = ParentElement;
            while (e != null && e.Tag != tag) e = e.ParentElement;
            return e;
        }

        public override string LocalName { get { return Tag; } }
        /// <summary>A document bound to this element: its InvokeScript clicks or submits it.</summary>
        public override IDocument Owner { get { return new Document(Page, this); } }
        public override INode Parent { get { return ParentElement; } }
        public override NodeType Type { get { return NodeType.Element; } }
        public string TagName { get { return Tag.ToUpperInvariant(); } }

        public string GetAttribute(string name)
        {
            string v;
            return Attrs.TryGetValue(name.ToLowerInvariant(), out v) ? v : "";
        }
        public bool HasAttribute(string name) { return Attrs.ContainsKey(name.ToLowerInvariant()); }
        public void SetAttribute(string name, string value) { Attrs[name.ToLowerInvariant()] = value; }

        public IElementCollection All { get { return new ElementList(Descendants()); } }
        IElementCollection IElement.Children { get { return new ElementList(Children.OfType<Element>()); } }
        public IElementCollection GetElementsByTagName(string id) { return new ElementList(Descendants().Where(e => e.Tag == id.ToLowerInvariant())); }

        /// <summary>On an input it is the field's value, as in Internet Explorer.</summary>
        public string InnerText
        {
            get
            {
                if (Tag == "input") return GetAttribute("value");
                StringBuilder sb = new StringBuilder();
                foreach (object c in Children) sb.Append(c is Element ? ((Element)c).InnerText : (string)c);
                return sb.ToString();
            }
            set
            {
                if (Tag == "input") { SetAttribute("value", value); return; }
                Children.Clear();
                Children.Add(value);
            }
        }

        public string InnerHTML
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (object c in Children) sb.Append(c is Element ? ((Element)c).OuterHTML : Escape((string)c));
                return sb.ToString();
            }
            set { throw WebBrowser.NS(); }
        }

        public string OuterHTML
        {
            get
            {
                StringBuilder sb = new StringBuilder("<" + Tag);
                foreach (KeyValuePair<string, string> a in Attrs) sb.Append(" " + a.Key + "=\"" + Escape(a.Value).Replace("\"", "&quot;") + "\"");
                // A closing tag is written even for void elements such as input, which a browser's
                // outerHTML leaves out.
                return sb.Append(">" + InnerHTML + "</" + Tag + ">").ToString();
            }
            set { throw WebBrowser.NS(); }
        }

        static string Escape(string text) { return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;"); }

        public IElement AppendChild(IElement child) { throw WebBrowser.NS(); }
        public void Blur() { }
        public void Focus() { }
        public void ScrollIntoView(bool alignWithTop) { }
        public int ClientHeight { get { return 0; } }
        public int ClientWidth { get { return 0; } }
        public Stream ContentStream { get { throw WebBrowser.NS(); } }
        public bool Disabled { get { return HasAttribute("disabled"); } set { throw WebBrowser.NS(); } }
        /// <summary>
        /// With no layout, every size and offset reads as zero and OffsetParent as null.
        /// </summary>
        public int OffsetHeight { get { return 0; } }
        public int OffsetLeft { get { return 0; } }
        public IElement OffsetParent { get { return null; } }
        public int OffsetTop { get { return 0; } }
        public int OffsetWidth { get { return 0; } }
        public string OuterText { get { return InnerText; } set { throw WebBrowser.NS(); } }
        public int ScrollHeight { get { return 0; } }
        public int ScrollLeft { get { return 0; } set { } }
        public int ScrollTop { get { return 0; } set { } }
        public int ScrollWidth { get { return 0; } }
        public string Style { get { return GetAttribute("style"); } set { SetAttribute("style", value); } }
        public int TabIndex { get { return 0; } set { } }
    }

    public class Document : Node, IDocument
    {
        readonly Page page;
        readonly Element target;

        internal Document(Page page, Element target) { this.page = page; this.target = target; }

        public override string LocalName { get { return "#document"; } }
        public override IDocument Owner { get { return null; } }
        public override INode Parent { get { return null; } }
        public override NodeType Type { get { return NodeType.Document; } }

        public IElement DocumentElement { get { return page.Root; } }
        public IElement Body { get { return page.Body; } }
        public string Url { get { return page.Url.AbsoluteUri; } }
        public string Domain { get { return page.Url.Host; } }
        public string Title
        {
            get { Element t = page.Root.Descendants().FirstOrDefault(e => e.Tag == "title"); return t == null ? "" : t.InnerText.Trim(); }
            set { throw WebBrowser.NS(); }
        }
        public IElementCollection Forms { get { return page.Root.GetElementsByTagName("form"); } }
        public IElementCollection Images { get { throw WebBrowser.NS(); } }
        public IElementCollection Links { get { throw WebBrowser.NS(); } }
        public IElementCollection Anchors { get { throw WebBrowser.NS(); } }
        public IElementCollection Applets { get { throw WebBrowser.NS(); } }
        public IElementCollection GetElementsByTagName(string id) { return page.Root.GetElementsByTagName(id); }
        public IElement GetElementById(string id) { return page.Root.Descendants().FirstOrDefault(e => e.GetAttribute("id") == id && e.HasAttribute("id")); }

        /// <summary>
        /// Mono's HtmlElement.InvokeMember("click") / ("submit") sends eval ('click()') /
        /// eval ('submit()') to the element's Owner, which is bound to that element.
        /// </summary>
        public string InvokeScript(string script)
        {
            // Only scripts containing click() or submit() are acted on, by clicking or submitting
            // the bound element; any other script throws instead of being evaluated.
            if (target == null) throw WebBrowser.NS();
            if (script.Contains("submit()"))
            {
                Element form = target.Tag == "form" ? target : target.Ancestor("form");
                if (form != null) page.Submit(form, null);
            }
            else if (script.Contains("click()"))
            {
                page.Click(target);
            }
            else
            {
                throw WebBrowser.NS();
            }
            return "";
        }

        public IAttribute CreateAttribute(string name) { throw WebBrowser.NS(); }
        public IElement CreateElement(string tagName) { throw WebBrowser.NS(); }
        public IElement GetElement(int x, int y) { throw WebBrowser.NS(); }
        public void Write(string text) { throw WebBrowser.NS(); }
        public IElement Active { get { return null; } }
        public string ActiveLinkColor { get { throw WebBrowser.NS(); } set { throw WebBrowser.NS(); } }
        public string BackColor { get { throw WebBrowser.NS(); } set { throw WebBrowser.NS(); } }
        public string Background { get { throw WebBrowser.NS(); } set { throw WebBrowser.NS(); } }
        /// <summary>
        /// Always reports UTF-8, even when the page was decoded with the charset the response
        /// named.
        /// </summary>
        public string Charset { get { return "UTF-8"; } set { throw WebBrowser.NS(); } }
        public string Cookie { get { throw WebBrowser.NS(); } set { throw WebBrowser.NS(); } }
        public IDocumentType DocType { get { return null; } }
        public string ForeColor { get { throw WebBrowser.NS(); } set { throw WebBrowser.NS(); } }
        public IDOMImplementation Implementation { get { return null; } }
        public string LinkColor { get { throw WebBrowser.NS(); } set { throw WebBrowser.NS(); } }
        public IStylesheetList Stylesheets { get { return null; } }
        public string VisitedLinkColor { get { throw WebBrowser.NS(); } set { throw WebBrowser.NS(); } }
        public IWindow Window { get { return null; } }
        public event EventHandler LoadStopped;
    }

    public class ElementList : CollectionBase, IElementCollection
    {
        internal ElementList(IEnumerable<Element> items) { foreach (Element e in items) List.Add(e); }
        public IElement this[int index] { get { return (IElement)List[index]; } set { List[index] = value; } }
        INode INodeList.this[int index] { get { return this[index]; } set { List[index] = value; } }
    }
}
