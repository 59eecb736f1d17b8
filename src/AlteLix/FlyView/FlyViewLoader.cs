using System;
using mshtml;

namespace AlteLix.FlyView
{
    /// <summary>
    ///   Loads FlyView into a SharePoint page: its style, its script and fly-out handlers on the
    ///   links to item display forms
    /// </summary>
    public class FlyViewLoader
    {
        /// <summary>
        /// FlyView's style and script both begin with it, so a page shows that it carries FlyView.
        /// </summary>
        private const string Marker = "/* FlyView */";

        private const string Css = Marker + " #flyview{position:absolute;display:none;width:480px;height:320px;"
            + "border:1px solid #888;background:#fff;z-index:1000}";

        private const string Script = Marker + " function flyViewShow(link,e){var f=document.getElementById('flyview');"
            + "if(!f){f=document.createElement('iframe');f.id='flyview';document.body.appendChild(f);}"
            + "e=e||window.event;f.style.left=(e.clientX+document.body.scrollLeft+10)+'px';"
            + "f.style.top=(e.clientY+document.body.scrollTop+10)+'px';"
            + "if(f.src!=link.href)f.src=link.href;f.style.display='block';}"
            + " function flyViewHide(){var f=document.getElementById('flyview');if(f)f.style.display='none';}";

        /// <summary>
        ///   Loads FlyView into the page, unless there is no page or it carries FlyView already
        /// </summary>
        public void Load(HTMLDocument document)
        {
            try
            {
                if (document == null)
                {
                    return;
                }

                // The page is the record: every download of it (frames too) calls a new loader.
                foreach (IHTMLScriptElement script in document.getElementsByTagName("script"))
                {
                    if ((script.text ?? "").StartsWith(Marker, StringComparison.Ordinal))
                    {
                        return;
                    }
                }

                IHTMLDOMNode head = (IHTMLDOMNode)document.getElementsByTagName("head").item(0);

                // The style sheet is there once the style element is in the page.
                IHTMLStyleElement style = (IHTMLStyleElement)head.appendChild((IHTMLDOMNode)document.createElement("style"));
                style.styleSheet.cssText = Css;
                IHTMLScriptElement flyView = (IHTMLScriptElement)head.appendChild((IHTMLDOMNode)document.createElement("script"));
                flyView.text = Script;

                foreach (IHTMLElement link in document.getElementsByTagName("a"))
                {
                    if (link.outerHTML.IndexOf("DispForm.aspx", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        link.setAttribute("onmouseover", "flyViewShow(this,event)");
                        link.setAttribute("onmouseout", "flyViewHide()");
                    }
                }
            }
            catch { }
        }
    }
}
