using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;

namespace LS.CustomControls
{
    /// <summary>The bar above a section of a configuration page: its title and a link to its online help.</summary>
    public class LsConfigBarControl : Control
    {
        public string Title { get; set; }
        public bool Top { get; set; }
        public string OnlineHelp { get; set; }
        public string CustomStyle { get; set; }

        public override string ToString()
        {
            var html = new StringBuilder("<div class=\"configbar" + (Top ? " top" : "") + "\" style=\"" + HttpUtility.HtmlAttributeEncode(CustomStyle) + "\">");
            html.Append("<span class=\"configbartitle\">" + HttpUtility.HtmlEncode(Title) + "</span>");
            if (!string.IsNullOrEmpty(OnlineHelp))
                html.Append(" <a class=\"onlinehelp\" target=\"_blank\" href=\"" + HttpUtility.HtmlAttributeEncode(OnlineHelp) + "\">Online help</a>");
            return html.Append("</div>").ToString();
        }

        protected override void Render(HtmlTextWriter writer) => writer.Write(ToString());
    }

    public class LsIconControl : Control
    {
        public string Image { get; set; }
        public int Size { get; set; }
        public string CustomStyle { get; set; }

        public override string ToString() =>
            "<img src=\"" + General.PathPrefix() + "images/" + HttpUtility.HtmlAttributeEncode(Image) + "\" width=\"" + Size + "\" height=\"" + Size +
            "\" style=\"" + HttpUtility.HtmlAttributeEncode(CustomStyle) + "\" alt=\"\"/>";
    }

    public class LsButtonControl : Control
    {
        public string Text { get; set; }
        public string Link { get; set; }
        public string Title { get; set; }
        public string Class { get; set; }
        public string Rel { get; set; }
        public string CustomStyle { get; set; }
        public string CypressAttribute { get; set; }
        public bool IsDisabled { get; set; }
        public LsIconControl Icon { get; set; }

        public override string ToString() =>
            "<a" + (string.IsNullOrEmpty(ID) ? "" : " id=\"" + ID + "\"") + " href=\"" + HttpUtility.HtmlAttributeEncode(Link) + "\" title=\"" + HttpUtility.HtmlAttributeEncode(Title) +
            "\" class=\"btn " + Class + (IsDisabled ? " disabled" : "") + "\" rel=\"" + Rel + "\" style=\"" + HttpUtility.HtmlAttributeEncode(CustomStyle) +
            "\" data-cy=\"" + CypressAttribute + "\">" + Icon + (Icon == null ? "" : "&nbsp;") + HttpUtility.HtmlEncode(Text) + "</a>";
    }

    /// <summary>Tabs: one link a name, the selected one marked.</summary>
    public class LsTabsControl : Control
    {
        public string Selected { get; set; }
        public string CustomStyle { get; set; }
        public List<string> Names { get; set; } = new List<string>();
        public List<string> Links { get; set; } = new List<string>();
        public List<string> Icons { get; set; } = new List<string>();

        public override string ToString()
        {
            var html = new StringBuilder("<div id=\"" + ID + "\" class=\"lstabs\" style=\"" + HttpUtility.HtmlAttributeEncode(CustomStyle) + "\">");
            for (int i = 0; i < Names.Count; i++)
            {
                html.Append("<a class=\"lstab" + (Names[i] == Selected ? " selected" : "") + "\" href=\"" + HttpUtility.HtmlAttributeEncode(i < Links.Count ? Links[i] : "#") + "\">");
                if (i < Icons.Count) html.Append("<img src=\"" + General.PathPrefix() + "images/" + HttpUtility.HtmlAttributeEncode(Icons[i]) + "\" alt=\"\"/> ");
                html.Append(HttpUtility.HtmlEncode(Names[i]) + "</a>");
            }
            return html.Append("</div>").ToString();
        }
    }
}
