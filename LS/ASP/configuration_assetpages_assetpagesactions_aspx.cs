namespace ASP {
    using System;
    using System.Web;
    using System.Web.UI;
    
    
    #line hidden
    public class configuration_assetpages_assetpagesactions_aspx : global::Configuration_AssetPages_AssetpagesActions, System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public configuration_assetpages_assetpagesactions_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/configuration/AssetPages/AssetpagesActions.aspx";
            if ((ASP.configuration_assetpages_assetpagesactions_aspx.@__initialized == false)) {
                dependencies = new string[2];
                dependencies[0] = "~/configuration/AssetPages/AssetpagesActions.aspx";
                dependencies[1] = "~/configuration/AssetPages/AssetpagesActions.aspx.cs";
                ASP.configuration_assetpages_assetpagesactions_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.configuration_assetpages_assetpagesactions_aspx.@__initialized = true;
            }
        }
        
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Only a GET of an add action renders: the form whose post adds the row.
            if (FormAction == null) return;
            @__w.Write("<form method=\"post\" class=\"addform\" action=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("configuration/AssetPages/AssetpagesActions.aspx?action=");
            @__w.Write(HttpUtility.UrlEncode(FormAction));
            @__w.Write("\">\n<table>\n");
            if (FormAction == "addassetstate") {
                @__w.Write("<tr><td>State name</td><td><input type=\"text\" name=\"Statename\" class=\"required\" /></td></tr>\n");
            }
            if (FormAction == "addassetaction") {
                @__w.Write("<tr><td>Description</td><td><input type=\"text\" name=\"Description\" class=\"required\" /></td></tr>\n" +
                        "<tr><td>Action</td><td><input type=\"text\" name=\"Action\" style=\"width: 400px\" /></td></tr>\n" +
                        "<tr><td>Icon</td><td><select name=\"Icon\">");
                foreach (var file in Iconlist) {
                    if (file.Name != "Thumbs.db") {
                        @__w.Write("<option value=\"");
                        @__w.Write(HttpUtility.HtmlEncode(file.Name));
                        @__w.Write("\">");
                        @__w.Write(HttpUtility.HtmlEncode(file.Name));
                        @__w.Write("</option>");
                    }
                }
                @__w.Write("</select></td></tr>\n" +
                        "<tr><td>Sortorder</td><td><input type=\"text\" name=\"Sortorder\" class=\"required digits\" value=\"1\" /></td></tr>\n" +
                        "<tr><td>Enabled</td><td><input type=\"checkbox\" name=\"enabled\" checked=\"checked\" /></td></tr>\n" +
                        "<tr><td>Confirmation</td><td><input type=\"checkbox\" name=\"confirmation\" /></td></tr>\n" +
                        "<tr><td>Advanced</td><td><input type=\"checkbox\" name=\"advanced\" /></td></tr>\n" +
                        "<tr><td>Hyperlink</td><td><input type=\"checkbox\" name=\"ishyperlink\" /></td></tr>\n");
            }
            if (FormAction == "addtsysassetlinks") {
                @__w.Write("<tr><td>Vendor</td><td><input type=\"text\" name=\"Vendor\" class=\"required\" /></td></tr>\n" +
                        "<tr><td>Assetlink</td><td><input type=\"text\" name=\"Assetlink\" style=\"width: 400px\" /></td></tr>\n");
            }
            @__w.Write("</table>\n<input type=\"submit\" class=\"btn\" value=\"Add\" />\n</form>\n");
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.configuration_assetpages_assetpagesactions_aspx @__ctrl) {
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.configuration_assetpages_assetpagesactions_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1537040112;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
