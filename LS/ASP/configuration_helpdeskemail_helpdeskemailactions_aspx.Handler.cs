/*
 * Defines an HTTP handler for the helpdesk email actions page that inherits the page's behaviour
 * and also serves as an IHttpHandler. On initialization it runs the base setup, builds its
 * controls with __BuildControlTree and registers file dependencies. Requests go straight to the
 * base ProcessRequest. A separate factory class holds static methods that each create a new
 * instance of one of two helpdesk email page classes.
 */
namespace ASP {
    using System.Data.SqlClient;
    using System.DirectoryServices;
    using System.DirectoryServices.ActiveDirectory;
    using System.Management;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    public partial class configuration_helpdeskemail_helpdeskemailactions_aspx : global::configuration_HelpdeskEmail_HelpdeskEmailActions, System.Web.IHttpHandler {
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base initialization runs first, so the controls are added to a page that is
            // already set up.
            base.FrameworkInitialize();
            __BuildControlTree(this);
            // Registers the files in @__fileDependencies as dependencies of this page.
            this.AddWrappedFileDependencies(@__fileDependencies);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed constant, so every instance of this page type reports the same hash.
            return -269480697;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
namespace __ASP {
    internal class FastObjectFactory_app_web_wskr3jlp {
        
        /// <summary>
        /// The private constructor allows no instances, so the class is used only through its
        /// static methods.
        /// </summary>
        private FastObjectFactory_app_web_wskr3jlp() {
        }
        
        /// <summary>
        /// Each call returns a new page object, with nothing cached or shared between calls.
        /// </summary>
        private static object Create_ASP_configuration_helpdeskemail_default_aspx() {
            return new ASP.configuration_helpdeskemail_default_aspx();
        }
        
        private static object Create_ASP_configuration_helpdeskemail_helpdeskemailactions_aspx() {
            return new ASP.configuration_helpdeskemail_helpdeskemailactions_aspx();
        }
    }
}
