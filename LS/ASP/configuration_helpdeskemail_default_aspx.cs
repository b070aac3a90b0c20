namespace ASP {
    
    
    public class configuration_helpdeskemail_default_aspx : global::configuration_HelpdeskEmail_Default, System.Web.IHttpHandler {
        
        private static bool __initialized;
        
        private static object __fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public configuration_helpdeskemail_default_aspx() {
            base.AppRelativeVirtualPath = "~/configuration/HelpdeskEmail/Default.aspx";
            if (!__initialized) {
                string[] dependencies = new string[] {
                    "~/configuration/HelpdeskEmail/Default.aspx",
                    "~/configuration/Config.master",
                    "~/main.master",
                    "~/configuration/HelpdeskEmail/Default.aspx.cs"
                };
                __fileDependencies = base.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent1(System.Web.UI.Control __ctrl) {
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(__RenderContent1));
        }
        
        private void __RenderContent1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\n    <title>Help desk e-mail | Configuration</title>\n    <script type=\"text/javascript\">\n        $(document).ready(function () {\n            $(\"#navigationLeft a#hdemail\").addClass(\"active\");\n        });\n\n        function mailboxAction(action, data) {\n            $.post('");
            __w.Write(LS.General.PathPrefix());
            __w.Write("configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=' + action, data, function (data) {\n                data = JSON.parse(data);\n                if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');\n                else location.reload();\n            });\n        }\n\n        $(document).on('submit', '#addmailbox', function (e) {\n            e.preventDefault();\n            mailboxAction('addmailbox', $(this).serialize());\n        });\n\n        $(document).on('click', '.deletemailbox', function (e) {\n            e.preventDefault();\n            var id = $(this).closest('tr').attr('id');\n            CustomConfirmdialog('Are you sure you want to delete this mailbox?', function (conf) {\n                if (conf) mailboxAction('deletemailbox', { id: id });\n            });\n        });\n    </script>\n");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent2(System.Web.UI.Control __ctrl) {
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(__RenderContent2));
        }
        
        private void __RenderContent2(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\n    ");
            __w.Write(new LS.CustomControls.LsConfigBarControl() { Title = "Help desk mailboxes", Top = true });
            __w.Write("\n    <table id=\"mailboxes\" cellspacing=\"0\" cellpadding=\"0\" class=\"configtable\">\n        <thead>\n            <tr>\n                <th>E-mail address</th>\n                <th>Server</th>\n                <th>Port</th>\n                <th>Username</th>\n                <th width=\"16\"></th>\n            </tr>\n        </thead>\n        <tbody>\n            ");
            foreach (System.Data.DataRow row in mailboxes.Rows) {
                __w.Write("\n            <tr id=\"");
                __w.Write(System.Web.HttpUtility.HtmlEncode(row["mailboxid"]));
                __w.Write("\">\n                <td class=\"lock\">");
                __w.Write(System.Web.HttpUtility.HtmlEncode(row["email"]));
                __w.Write("</td>\n                <td class=\"lock\">");
                __w.Write(System.Web.HttpUtility.HtmlEncode(row["server"]));
                __w.Write("</td>\n                <td class=\"lock\">");
                __w.Write(System.Web.HttpUtility.HtmlEncode(row["port"]));
                __w.Write("</td>\n                <td class=\"lock\">");
                __w.Write(System.Web.HttpUtility.HtmlEncode(row["username"]));
                __w.Write("</td>\n                <td class=\"lock\"><a href=\"#\" class=\"deletemailbox\"><img alt=\"\" src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/delete16.png\"/></a></td>\n            </tr>\n            ");
            }
            __w.Write("\n        </tbody>\n    </table>\n    <br class=\"clear\" />\n    ");
            __w.Write(new LS.CustomControls.LsConfigBarControl() { Title = "Add mailbox" });
            __w.Write("\n    <form id=\"addmailbox\" action=\"#\">\n        <label for=\"email\">E-mail address</label> <input type=\"text\" id=\"email\" name=\"email\" />\n        <label for=\"server\">Server</label> <input type=\"text\" id=\"server\" name=\"server\" />\n        <label for=\"port\">Port</label> <input type=\"text\" id=\"port\" name=\"port\" value=\"993\" />\n        <label for=\"username\">Username</label> <input type=\"text\" id=\"username\" name=\"username\" />\n        <input type=\"submit\" class=\"btn\" value=\"Add mailbox\" />\n    </form>\n");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(configuration_helpdeskemail_default_aspx __ctrl) {
            __ctrl.Title = "";
            __ctrl.MasterPageFile = "~/configuration/Config.master";
            __ctrl.ResponseEncoding = "utf-8";
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            base.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(__BuildControlContent1)));
            base.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(__BuildControlContent2)));
            System.Web.UI.IParserAccessor parser = __ctrl;
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            __BuildControlTree(this);
            base.AddWrappedFileDependencies(__fileDependencies);
            base.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1820466905;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
