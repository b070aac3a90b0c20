namespace ASP {
    
    
    public partial class configuration_helpdeskemail_helpdeskemailactions_aspx {
        
        private static bool __initialized;
        
        private static object __fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public configuration_helpdeskemail_helpdeskemailactions_aspx() {
            base.AppRelativeVirtualPath = "~/configuration/HelpdeskEmail/HelpdeskEmailActions.aspx";
            if (!__initialized) {
                string[] dependencies = new string[] {
                    "~/configuration/HelpdeskEmail/HelpdeskEmailActions.aspx",
                    "~/configuration/HelpdeskEmail/HelpdeskEmailActions.aspx.cs"
                };
                __fileDependencies = base.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(configuration_helpdeskemail_helpdeskemailactions_aspx __ctrl) {
            __ctrl.ResponseEncoding = "utf-8";
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            this.InitializeCulture();
        }
    }
}
