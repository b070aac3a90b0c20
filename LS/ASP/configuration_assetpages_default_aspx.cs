/*
 * Renders the asset pages configuration screen as a head script and a main body, filled from
 * tables the base page exposes and placed in the HeadContent and MainContent regions of the master
 * page. FrameworkInitialize runs first and builds the control tree, which sets page options and
 * registers two template builders. Each builder only attaches a render delegate, so at render time
 * __RenderContent1 and __RenderContent2 write markup straight to the writer. The body draws
 * sections for the action path, WOL port, QR hostname, asset states, asset actions, custom fields
 * and manufacturer links, each under a config bar control. Browser edits go back to
 * AssetpagesActions.aspx through the head script's save calls and the add links, and a second
 * namespace holds a factory with one static creation method per page class.
 */
namespace ASP {
    using System;
    using System.Configuration;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Data.Linq;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.IO;
    using System.Web.UI.DataVisualization.Charting;
    using Ralvorix.Methods;
    
    
    #line hidden
    /// <summary>
    /// Tsysconfig, DsStates, Tsysactions, Iconlist, TsysCustomNames, CustomFieldTypes,
    /// Tsysassetlinks and ConvertChecked are used here but not declared here, so they come from the
    /// base type.
    /// </summary>
    public class configuration_assetpages_default_aspx : global::Configuration_AssetPages_Default, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set once the first instance has stored the dependency list, so later constructors skip
        /// that work; being static, it is shared by every instance in the app domain.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list built from the six paths in the constructor; every
        /// instance hands this same object to AddWrappedFileDependencies in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the app-relative path on every instance, but builds the dependency list only while
        /// the static flag is false; the flag is set after the list is stored.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public configuration_assetpages_default_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/configuration/AssetPages/Default.aspx";
            if ((ASP.configuration_assetpages_default_aspx.@__initialized == false)) {
                // Six entries: the page, the two master pages with their code files, and the
                // page's own code file.
                dependencies = new string[6];
                dependencies[0] = "~/configuration/AssetPages/Default.aspx";
                dependencies[1] = "~/configuration/Config.master";
                dependencies[2] = "~/configuration/Config.master.cs";
                dependencies[3] = "~/main.master";
                dependencies[4] = "~/main.master.cs";
                dependencies[5] = "~/configuration/AssetPages/Default.aspx.cs";
                ASP.configuration_assetpages_default_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.configuration_assetpages_default_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Runs when the HeadContent template is instantiated; it adds no child controls and only
        /// sets a render delegate, so that control's output is whatever __RenderContent1 writes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderContent1));
        }
        
        /// <summary>
        /// Writes the head title and one script block; the script is fixed text except where the
        /// result of LS.General.PathPrefix() is spliced in ahead of each relative URL to
        /// AssetpagesActions.aspx or the actions folder.
        /// </summary>
        private void __RenderContent1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // On ready the script marks the assetpages left-menu link active and collects every
            // .configtable with AssetpagesActions.aspx as its handler. A change on any .savepost
            // field builds a save URL from the field id and its trimmed value, or from the checked
            // state for the field with id chkwol; the post is sent 500 ms later and only a failure
            // is shown to the user.
            @__w.Write("\n     <title>Asset Pages | Configuration</title>\n<script type=\"text/javasc" +
                    "ript\">\nwindow.tables = new Array();\n$(document).ready(function () {\n    //s" +
                    "et menu act\n    $(\"#navigationLeft a#assetpages\").addClass(\"active\");\n    wind" +
                    "ow.tables = MakeConfigtablesArray(\".configtable\", \"AssetpagesActions.aspx\");\n\n" +
                    "\n    $(\".savepost\").on(\"change\", function (data) {\n\n        var url = \"");
            @__w.Write(LS.General.PathPrefix());
            // The non-chkwol branch also writes the trimmed value back into the field, so leading
            // and trailing spaces vanish from the box as well as from the saved value.
            @__w.Write("configuration/AssetPages/AssetpagesActions.aspx?action=save&id=\" + this.id + \"&va" +
                    "l=\" + this.value.trim();\n        if (this.id === \"chkwol\") url = \"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("configuration/AssetPages/AssetpagesActions.aspx?action=save&id=\" + this.id + \"&va" +
                    "l=\" + this.checked;\n        else $(this).val(this.value.trim());\n        setT" +
                    "imeout(function () { savePost(url); }, 500);\n    });\n\n    function savePost(ur" +
                    "l) {\n        $.post(url, function (data) {\n            // CustomAlert(\"sav" +
                    "ed\");\n        }).fail(function (data) {\n            CustomAlert(\"Error whil" +
                    "e saving to database...\", \"Error\", \"error\");\n        });\n    }\n\n    //ch" +
                    "ange icon after select\n    $(document).on(\'change\', \'#edittsysactions tr td sele" +
                    "ct\', function () {\n        $(this).closest(\"tr\").find(\"td:nth-child(1) img\").at" +
                    "tr(\"src\", \"");
            @__w.Write(LS.General.PathPrefix());
            // Choosing an icon in an actions row swaps that row's first-cell image to the chosen
            // file under actions/. Choosing a custom type greys the next cell for values 0 to 3
            // and 6 to 9 and clears the colour for any other value, so 7 turns it light grey while
            // 4 restores the normal colour.
            @__w.Write("actions/\" + $(this).val());\n    });\n\n    $(document).on(\'change\', \'#customT" +
                    "ypeSelect\', function (event) {\n        switch ($(this).val()) {\n            " +
                    "case \'0\':\n            case \'1\':\n            case \'2\':\n            case \'3\':" +
                    "\n            case \'6\':\n            case \'7\':\n            case \'8\':\n          " +
                    "  case \'9\':\n                $(this).parent().next().css(\'color\', \'lightgrey\');" +
                    "\n                break;\n            default:\n                $(this).parent()" +
                    ".next().css(\'color\', \'\');\n                break;\n        }\n    });\n});\n</s" +
                    "cript>\n");
        }
        
        /// <summary>
        /// Same pattern as the head builder, for the MainContent template: only a render delegate
        /// is set, pointing at __RenderContent2.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderContent2));
        }
        
        /// <summary>
        /// Writes the main body section by section, each starting with a new config bar control
        /// carrying its title and followed by plain markup. Tables with an add link begin with a
        /// blank row of class dummy laid out like the data rows, then one row per data row. Table
        /// values pass through HtmlEncode, except the checkbox attributes, which come from
        /// ConvertChecked.
        /// </summary>
        private void __RenderContent2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\n");
            LS.CustomControls.LsConfigBarControl configbar1 = new LS.CustomControls.LsConfigBarControl();
            configbar1.Title = "Action Path";
            // Top is set only on this first bar; the later bars keep whatever default the control
            // has.
            configbar1.Top = true;
            @__w.Write(configbar1);
            @__w.Write("\n<div class=\"content\">\n      <label style=\"display: block;float:left;width:" +
                    " 80px;margin-top: 4px;\">Action Path: </label>\n   <input type=\"text\" class=\"s" +
                    "avepost stylish\" id=\"txtactionpath\" style=\"width: 400px\" value=\"");
            // Reads the first row of Tsysconfig, so that table must hold at least one row, since
            // Rows[0] throws on an empty collection. The input id txtactionpath is what the head
            // script sends as the id of the saved field.
            @__w.Write(HttpUtility.HtmlEncode((Tsysconfig.Rows[0]["Actionpath"])));
            @__w.Write("\"/> \n\n</div>\n<br class=\"clear\"/>\n");
            LS.CustomControls.LsConfigBarControl configbar3 = new LS.CustomControls.LsConfigBarControl();
            configbar3.Title = "Wake on Lan";
            @__w.Write(configbar3);
            @__w.Write("\n<div class=\"content\">\n    <label style=\"display: block;float:left;width: 8" +
                    "0px;margin-top: 4px;\">WOL port: </label>\n   <input type=\"text\" class=\"savepos" +
                    "t stylish\" CssClass=\"digits required\" style=\"width: 40px\" id=\"txtwolport\" value" +
                    "=\"");
            // Same first-row read as the action path; the id txtwolport is the key sent when this
            // field is saved.
            @__w.Write(HttpUtility.HtmlEncode((Tsysconfig.Rows[0]["wolport"])));
            @__w.Write("\"/> \n\n</div>\n<br class=\"clear\"/>\n\n");
            LS.CustomControls.LsConfigBarControl configbar4 = new LS.CustomControls.LsConfigBarControl();
            // Unlike the other bars, this one also gets an OnlineHelp target.
            configbar4.Title = "QR Code";
            configbar4.OnlineHelp = "https://community.example/t5/managing-assets/generating-qr-codes/ta-p/64" +
                "363";
            @__w.Write(configbar4);
            @__w.Write("\n<div class=\"content\">\n    <label style=\"display: block;float:left;width:" +
                    " 80px;margin-top: 4px;\">Hostname: </label>\n    ");
            
            Uri currentUrl = System.Web.HttpContext.Current.Request.Url;

            var serverName =
                    currentUrl.Scheme +
                    Uri.SchemeDelimiter +
                    currentUrl.Host +
                    ":" +
                    currentUrl.Port +
                    LS.General.PathPrefix();
            // A non-empty stored Qrcodehostname replaces the computed default, while an empty
            // string keeps it; a DBNull value also keeps it, because DBNull.ToString returns an
            // empty string.
            if (Tsysconfig.Rows[0]["Qrcodehostname"].ToString() != "")
            {
                serverName = Tsysconfig.Rows[0]["Qrcodehostname"].ToString();
            }
            
            @__w.Write("\n   <input type=\"text\" class=\"savepost stylish\" style=\"width: 400px\" id=\"Q" +
                    "rcodehostname\" value=\"");
            // The input id Qrcodehostname is the key the head script sends on save, so the box
            // shows either the stored name or the address computed above.
            @__w.Write(HttpUtility.HtmlEncode((serverName)));
            @__w.Write("\"/> \n\n</div>\n<br class=\"clear\"/>\n\n");
            LS.CustomControls.LsConfigBarControl configbar5 = new LS.CustomControls.LsConfigBarControl();
            configbar5.Title = "Asset States";
            @__w.Write(configbar5);
            @__w.Write("\n  \n        <div class=\"content\">\n\n          <a href=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("configuration/AssetPages/AssetpagesActions.aspx?action=addassetstate\" title=\"Add" +
                    " asset state\" class=\"btn AddForm\" rel=\"tblstates\"><img src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px\"/>&nbsp;Add Asse" +
                    "t state</a><br />\n<br />\n            <table id=\"tblstates\" cellspacing=\"0\" ce" +
                    "llpadding=\"0\" class=\"configtable\">\n                <thead>\n                   " +
                    " <tr>\n                        <th>&nbsp;</th>\n                        <th>Stat" +
                    "e Name</th>\n                        <th class=\"dummy\"></th>\n                  " +
                    "      <th></th>\n                    </tr>\n                </thead>\n          " +
                    "      <tbody>\n                    <tr class=\"dummy\">\n                        <" +
                    "td><img src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/tag_purple.png\" width=\"16\" height=\"16\" /></td>\n                 " +
                    "       <td class=\"required\" axis=\"Statename\"></td>\n                        <" +
                    "td class=\"dummy\" axis=\"State\"></td>\n                        <td style=\"text-a" +
                    "lign: center\"><a href=\"#\" rel=\"delstates\" class=\"table-action-deletelink\"><img s" +
                    "rc=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/delete16.png\" /></a></td>\n                    </tr>\n                 ");
            // One row per asset state in DsStates. State must parse as an integer, since an empty
            // or DBNull State makes int.Parse throw a FormatException.
            foreach (System.Data.DataRow drState in DsStates.Rows) {
                // Allow deletion only for custom states that are not mapped to any cloud state
                bool customState = int.Parse(drState["State"].ToString()) > 9
                                    && drState["CloudId"] == DBNull.Value;

                @__w.Write("\n\n                        <tr>\n                            <td><img src=\"");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("images/tag_purple.png\" width=\"16\" height=\"16\" /></td>\n                    " +
                        "        <td class=\"required");
                // State 12 with no CloudId gives customState true, so the name cell stays plain
                // and a delete link is drawn; State 3, or any state with a CloudId, adds lock to
                // the name cell and leaves the action cell empty.
                if (!customState)
                { 
                    @__w.Write(" lock");
                }
                @__w.Write("\" axis=\"Statename\">");
                @__w.Write(HttpUtility.HtmlEncode((drState["Statename"].ToString())));
                @__w.Write("</td>\n                            <td class=\"dummy\" axis=\"State\">");
                // The State number goes into a cell of class dummy, the same class as the dummy
                // row and its matching header column.
                @__w.Write(HttpUtility.HtmlEncode((drState["State"].ToString())));
                // The action cell carries lock in every row; whether it also holds a delete link
                // depends only on customState.
                @__w.Write("</td>\n                            <td style=\"text-align: center\" class=\"lock\">");
                if (customState)
                {
                    @__w.Write("<a href=\"#\" rel=\"delstates\" class=\"table-action-deletelink\"><img src=\"");
                    @__w.Write(LS.General.PathPrefix());
                    @__w.Write("images/delete16.png\" /></a>");
                }
                @__w.Write("</td>\n                        </tr>\n                  ");
            }
            @__w.Write("\n                </tbody>\n            </table>\n        </div>\n         <div" +
                    " class=\"clear\"></div>\n\n        ");
            LS.CustomControls.LsConfigBarControl configbar2 = new LS.CustomControls.LsConfigBarControl();
            configbar2.Title = "Asset Actions";
            @__w.Write(configbar2);
            @__w.Write("\n        <div class=\"content\">\n          ");
            // Runs InfoBlock.aspx with display=1, the integer value of InfoBlockType.Static as
            // type and the EscapeCharacters block id as static, and its output goes into the
            // current response inside this section.
            Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + (int)LS.Enums.InfoBlockType.Static + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.EscapeCharacters.InfoBlockId);
            @__w.Write("\n          <a href=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("configuration/AssetPages/AssetpagesActions.aspx?action=addassetaction\" title=\"Add" +
                    " asset action\" class=\"btn AddForm\" rel=\"edittsysactions\"><img src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px\"/>&nbsp;Add Asse" +
                    "t action</a><br />\n            <br />\n            <table id=\"edittsysactions" +
                    "\" cellspacing=\"0\" cellpadding=\"0\" class=\"configtable\" data-ctsecret=\"");
            // Writes the current user's ConfigTableSecret, HTML-encoded, into a data attribute on
            // the actions table; the custom fields table gets the same attribute, but the states
            // and links tables do not.
            @__w.Write(HttpUtility.HtmlEncode((LS.User.Current().ConfigTableSecret)));
            @__w.Write("\">\n                <thead>\n                    <tr>\n                      " +
                    "<th>&nbsp;</th>\n                        <th class=\"dummy\"></th>\n                 " +
                    "       <th>Description</th>\n                        <th>Action</th>\n           " +
                    "             <th>Icon</th>\n                        <th>Sortorder</th>\n         " +
                    "               <th>Enabled</th>\n                        <th>Confirmation</th>\n  " +
                    "                      <th>Advanced</th>\n                        <th>Hyperlink</th" +
                    ">\n                        <th></th>\n                    </tr>\n                " +
                    "</thead>\n                <tbody>\n                    <tr class=\"dummy\">\n    " +
                    "                    <td ><img src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("actions/action.gif\" width=\"16\" height=\"16\" /></td>\n                        " +
                    "<td class=\"dummy\" axis=\"actionid\"></td>\n                        <td class=\"req" +
                    "uired\" axis=\"Description\"></td>\n                        <td axis=\"aAction\" cla" +
                    "ss=\"action\"></td>\n                        <td></td>\n                        <td " +
                    "class=\"required digits\" axis=\"Sortorder\"></td>\n                        <td style" +
                    "=\"text-align: center\"><input title=\"enabled\" type=\"checkbox\" /></td>\n          " +
                    "              <td style=\"text-align: center\"><input title=\"confirmation\" type=\"che" +
                    "ckbox\"  /></td>\n                        <td style=\"text-align: center\"><input ti" +
                    "tle=\"advanced\" type=\"checkbox\"  /></td>\n                        <td style=\"text" +
                    "-align: center\"><input title=\"ishyperlink\" type=\"checkbox\"  /></td>\n              " +
                    "          <td style=\"text-align: center\"><a href=\"#\" rel=\"deltsysactions\" class=\"" +
                    "table-action-deletelink\"><img src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/delete16.png\" /></a></td>\n                    </tr> \n                 ");
            // One row per action in Tsysactions. The row image, the icon select and the four
            // checkboxes are all filled from this same row.
            foreach (System.Data.DataRow dr in Tsysactions.Rows) {
                @__w.Write("\n                        <tr>\n                          <td><img src=\"");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("actions/");
                @__w.Write(HttpUtility.HtmlEncode((dr["icon"].ToString())));
                @__w.Write("\" width=\"16\" height=\"16\" /></td>\n                            <td class=\"dummy" +
                        "\" axis=\"actionid\">");
                @__w.Write(HttpUtility.HtmlEncode((dr["ActionID"].ToString())));
                @__w.Write("</td>\n                            <td class=\"required\" axis=\"Description\">");
                @__w.Write(HttpUtility.HtmlEncode((dr["Description"].ToString())));
                @__w.Write("</td>\n                            <td axis=\"aAction\" class=\"action\">");
                @__w.Write(HttpUtility.HtmlEncode((dr["Action"].ToString())));
                @__w.Write("</td>\n                            <td><select title=\"Icon\" name=\"Icon\" style=\"f" +
                        "ont-size:11px;\">");
                // Lists each file in Iconlist as an option, skipping Thumbs.db. The option whose
                // name equals the row's Icon text exactly is marked selected, so a case difference
                // such as a.gif against A.gif selects nothing and the browser falls back to
                // showing the first option.
                foreach (var file in Iconlist) {
                    if (file.Name != "Thumbs.db") {
                        @__w.Write("\n                            <option value=\"");
                        @__w.Write(HttpUtility.HtmlEncode((file.Name)));
                        @__w.Write("\" ");
                        if (dr["Icon"].ToString() == file.Name) { 
                            @__w.Write(" selected=\'selected\'");
                        }
                        @__w.Write(">");
                        @__w.Write(HttpUtility.HtmlEncode((file.Name)));
                        @__w.Write("</option>");
                    }
                }
                @__w.Write("</select>\n                            </td>\n                            <td clas" +
                        "s=\"digits required\" axis=\"Sortorder\">");
                @__w.Write(HttpUtility.HtmlEncode((dr["Sortorder"].ToString())));
                @__w.Write("</td>\n                            <td style=\"text-align: center\"><input title" +
                        "=\"enabled\" type=\"checkbox\" ");
                // Whatever ConvertChecked returns for the column's text is written raw inside the
                // input tag; the confirmation, advanced and ishyperlink checkboxes below follow
                // the same rule.
                @__w.Write(ConvertChecked(dr["enabled"].ToString()));
                @__w.Write(" /></td>\n                            <td style=\"text-align: center\"><input tit" +
                        "le=\"confirmation\" type=\"checkbox\" ");
                @__w.Write(ConvertChecked(dr["confirmation"].ToString()));
                @__w.Write(" /></td>\n                            <td style=\"text-align: center\"><input tit" +
                        "le=\"advanced\" type=\"checkbox\" ");
                @__w.Write(ConvertChecked(dr["advanced"].ToString()));
                @__w.Write(" /></td>\n                            <td style=\"text-align: center\"><input tit" +
                        "le=\"ishyperlink\" class=\"hyperlinkCheck\" type=\"checkbox\" ");
                @__w.Write(ConvertChecked(dr["ishyperlink"].ToString()));
                @__w.Write(" /></td>\n                            <td style=\"text-align: center\"><a href=\"" +
                        "#\" rel=\"deltsysactions\" class=\"table-action-deletelink\"><img src=\"");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("images/delete16.png\" /></a></td>\n                        </tr>\n                " +
                        "  ");
            }
            @__w.Write("\n                </tbody>\n            </table>\n        </div>\n         <div" +
                    " class=\"clear\"></div>\n    <a name=\"customfields\"></a>\n\n    ");
            LS.CustomControls.LsConfigBarControl configbar6 = new LS.CustomControls.LsConfigBarControl();
            configbar6.Title = "Asset Custom Fields";
            @__w.Write(configbar6);
            @__w.Write("\n    <div class=\"content\">\n            <table id=\"tsysCustomNames\" cellspaci" +
                    "ng=\"0\" cellpadding=\"0\" class=\"configtable\" data-ctsecret=\"");
            @__w.Write(HttpUtility.HtmlEncode((LS.User.Current().ConfigTableSecret)));
            @__w.Write("\">\n                <thead>\n                    <tr>\n                      " +
                    "<th class=\"lock\">&nbsp;</th>\n                        <th class=\"lock\">Custom f" +
                    "ield</th>\n                        <th>Display name</th>\n                        " +
                    "<th>Info</th>\n                        <th>Type</th>\n                        <th>Va" +
                    "lues (comma-separated)</th>\n                    </tr>\n                </thead" +
                    ">\n                <tbody>\n                 ");
            // One row per custom field in TsysCustomNames. The Customname cell carries lock, as do
            // the first two header columns, and the table has no add link or dummy row.
            foreach (System.Data.DataRow dr in TsysCustomNames.Rows) {
                @__w.Write("\n                        <tr>\n                          <td ><img src=\"");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("images/customfields.png\" width=\"16\" height=\"16\" /></td>\n                    " +
                        "        <td class=\"lock\" axis=\"Customname\">");
                @__w.Write(HttpUtility.HtmlEncode((dr["Customname"].ToString())));
                @__w.Write("</td>\n                            <td axis=\"Displayname\">");
                @__w.Write(HttpUtility.HtmlEncode((dr["Displayname"].ToString())));
                @__w.Write("</td>\n                            <td axis=\"Info\" style=\"max-width: 350px; over" +
                        "flow: hidden;\">");
                @__w.Write(HttpUtility.HtmlEncode((dr["Info"].ToString())));
                @__w.Write("</td>\n                            <td>\n                                <select" +
                        " id=\"customTypeSelect\" title=\"Type\" name=\"Type\" style=\"font-size:11px;\">\n        " +
                        "                            ");
                // Options come from CustomFieldTypes, and selection compares the field's Type text
                // with the typeid text, so Type 4 matches typeid 4 but would not match text such
                // as 04.
                foreach (System.Data.DataRow drCt in CustomFieldTypes.Rows) {
                    @__w.Write("\n                                        <option value=\"");
                    @__w.Write(HttpUtility.HtmlEncode((drCt["typeid"])));
                    @__w.Write("\" ");
                    if (dr["Type"].ToString() == drCt["typeid"].ToString()) { 
                        @__w.Write(" selected=\'selected\'");
                    }
                    @__w.Write(">");
                    @__w.Write(HttpUtility.HtmlEncode((drCt["typename"])));
                    @__w.Write("</option>\n                                    ");
                }
                @__w.Write("\n                                </select>\n                            </td>" +
                        "\n                            <td axis=\"Values\" style=\"max-width: 600px; overflow" +
                        ": hidden; ");
                // The values cell is drawn light grey unless Type is 4, 5 or 12, so Type 5 draws
                // normally while Type 1 draws grey. After the page loads, changing the type select
                // recolours this cell through the head script's handler.
                if (dr["Type"].ToString() != "4" && dr["Type"].ToString() != "5" && dr["Type"].ToString() != "12") {
                    @__w.Write("color: lightgrey;");
                }
                @__w.Write("\">");
                @__w.Write(HttpUtility.HtmlEncode((dr["Values"].ToString())));
                @__w.Write("</td>\n                        </tr>\n                  ");
            }
            @__w.Write("\n                </tbody>\n            </table>\n        </div>\n   <div cl" +
                    "ass=\"clear\"></div>\n\n    ");
            LS.CustomControls.LsConfigBarControl configbar7 = new LS.CustomControls.LsConfigBarControl();
            configbar7.Title = "Asset Manufacturer support links";
            @__w.Write(configbar7);
            @__w.Write("\n        <div class=\"content\">\n          <a href=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("configuration/AssetPages/AssetpagesActions.aspx?action=addtsysassetlinks\" title=\"" +
                    "Add vendor support link\" class=\"btn AddForm\" rel=\"tsysassetlinks\"><img src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px\"/>&nbsp;Add Manu" +
                    "facturer support link</a><br />\n            <br />\n            <table id=\"tsysa" +
                    "ssetlinks\" cellspacing=\"0\" cellpadding=\"0\" class=\"configtable\">\n                " +
                    "<thead>\n                    <tr>\n                      <th>&nbsp;</th>\n      " +
                    "                  <th>Vendor</th>\n                        <th>Assetlink</th>\n  " +
                    "                      <th></th>\n                    </tr>\n                </th" +
                    "ead>\n                <tbody>\n                    <tr class=\"dummy\">\n          " +
                    "              <td><img src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/vendor.png\" width=\"16\" height=\"16\" /></td>\n                        <td" +
                    " class=\"required\" axis=\"Vendor\"></td>\n                        <td axis=\"Assetlink" +
                    "\"></td>\n                        <td style=\"text-align: center;\"><a href=\"#\" rel" +
                    "=\"deltsysassetlinks\" class=\"table-action-deletelink\"><img src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/delete16.png\" /></a></td>\n                    </tr>\n                 ");
            // One row per manufacturer link in Tsysassetlinks, shaped like the dummy row above:
            // vendor, link and a delete link in every row.
            foreach (System.Data.DataRow drl in Tsysassetlinks.Rows) {
                @__w.Write("\n                        <tr>\n                          <td ><img src=\"");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("images/vendor.png\" width=\"16\" height=\"16\" /></td>\n                            <td" +
                        " class=\"required\" axis=\"Vendor\">");
                @__w.Write(HttpUtility.HtmlEncode((drl["Vendor"].ToString())));
                @__w.Write("</td>\n                            <td axis=\"Assetlink\">");
                @__w.Write(HttpUtility.HtmlEncode((drl["Assetlink"].ToString())));
                @__w.Write("</td>\n                            <td style=\"text-align: center;\"><a href=\"#" +
                        "\" rel=\"deltsysassetlinks\" class=\"table-action-deletelink\"><img src=\"");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("images/delete16.png\" /></a></td>\n                        </tr>\n                " +
                        "  ");
            }
            @__w.Write("\n                </tbody>\n            </table>\n        </div>\n");
        }
        
        /// <summary>
        /// Sets page options before any content is built: Config.master as master page, UTF-8
        /// responses, and view state and event validation turned off. InitializeCulture runs next,
        /// then the two templates are registered under HeadContent and MainContent, names the
        /// master page must provide as content placeholders.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.configuration_assetpages_default_aspx @__ctrl) {
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/Configuration/Config.master";
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            this.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            System.Web.UI.IParserAccessor @__parser = @__ctrl;
            // Adds two whitespace-only literal controls directly to the page.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n\n\n"));
        }
        
        /// <summary>
        /// Called by the page framework before the page life cycle. It builds the control tree,
        /// attaches the shared dependency list from the constructor, then turns on request
        /// validation so form, query string and cookie values are checked when they are first read.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.configuration_assetpages_default_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns the same fixed integer for every instance of this page type.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -868530113;
        }
        
        /// <summary>
        /// Passes the request to the base page unchanged.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

namespace __ASP {
    using System;
    
    
    /// <summary>
    /// Holds one static method per page class, each returning a new instance; the private
    /// constructor keeps the class itself from being created outside its own members.
    /// </summary>
    internal class FastObjectFactory_app_web_llby2cjs {
        
        private FastObjectFactory_app_web_llby2cjs() {
        }
        
        /// <summary>
        /// Creates a new instance of the actions page class.
        /// </summary>
        private static object Create_ASP_configuration_assetpages_assetpagesactions_aspx() {
            return new ASP.configuration_assetpages_assetpagesactions_aspx();
        }
        
        /// <summary>
        /// Creates a new instance of the page class defined above.
        /// </summary>
        private static object Create_ASP_configuration_assetpages_default_aspx() {
            return new ASP.configuration_assetpages_default_aspx();
        }
    }
}
