// Stand-in for the document object that Internet Explorer hands its bars: the mshtml interfaces
// the bar calls, over an HtmlAgilityPack tree of the page.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;
using mshtml;

namespace InternetExplorer
{
    public class Page : HTMLDocument
    {
        private readonly HtmlDocument document = new HtmlDocument();

        public Page(string html)
        {
            document.LoadHtml(html);
        }

        /// <summary>
        ///   The page's markup as it stands now
        /// </summary>
        public string Html => document.DocumentNode.OuterHtml;

        public IHTMLElement createElement(string eTag) => new Element(document.CreateElement(eTag));

        public IHTMLElementCollection getElementsByTagName(string v) => new Elements(document.DocumentNode.Descendants(v).ToList());
    }

    /// <summary>
    ///   An element of the page; a style element is its own style sheet
    /// </summary>
    public class Element : IHTMLElement, IHTMLDOMNode, IHTMLScriptElement, IHTMLStyleElement, IHTMLStyleSheet
    {
        private readonly HtmlNode node;

        public Element(HtmlNode node)
        {
            this.node = node;
        }

        public void setAttribute(string strAttributeName, object AttributeValue, int lFlags = 1) => node.SetAttributeValue(strAttributeName, AttributeValue.ToString());

        public string outerHTML
        {
            get => node.OuterHtml;
            set => node.ParentNode.ReplaceChild(HtmlNode.CreateNode(value), node);
        }

        public IHTMLDOMNode appendChild(IHTMLDOMNode newChild) => new Element(node.AppendChild(((Element)newChild).node));

        public string text
        {
            get => node.InnerText;
            set { node.RemoveAllChildren(); node.AppendChild(node.OwnerDocument.CreateTextNode(value)); }
        }

        public string cssText
        {
            get => text;
            set => text = value;
        }

        public IHTMLStyleSheet styleSheet => this;
    }

    public class Elements : IHTMLElementCollection
    {
        private readonly List<HtmlNode> nodes;

        public Elements(List<HtmlNode> nodes)
        {
            this.nodes = nodes;
        }

        public IEnumerator GetEnumerator() => nodes.Select(node => new Element(node)).GetEnumerator();

        public object item(object name, object index) => new Element(nodes[(int)name]);
    }
}
