/*
 * A page that renders nothing of its own: when its render step runs, it sends the client a
 * redirect to the LinkWithCloudSite configuration page under the application's path prefix. The
 * constructor records the page's virtual path and, on first construction only, resolves a
 * file-dependency list held in static fields shared by all instances. FrameworkInitialize then
 * builds the control tree, attaches those shared dependencies and turns on request validation, in
 * that order.
 */
namespace ASP {
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Script.Serialization;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.WebControls.Expressions;
    using System.Xml.XPath;
    using LS;


    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class configuration_itassetdataplatform_default_aspx : Page, IRequiresSessionState, IHttpHandler {
        
        /// <summary>
        /// Set once the static dependency list has been built, so later instances reuse it instead
        /// of resolving it again.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__fileDependencies;
        
        #line hidden
        [System.Diagnostics.DebuggerNonUserCode()]
        public configuration_itassetdataplatform_default_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/configuration/ITAssetDataPlatform/Default.aspx";
            if ((ASP.configuration_itassetdataplatform_default_aspx.@__initialized == false)) {
                dependencies = new string[1];
                dependencies[0] = "~/configuration/ITAssetDataPlatform/Default.aspx";
                ASP.configuration_itassetdataplatform_default_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.configuration_itassetdataplatform_default_aspx.@__initialized = true;
            }
        }
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returning false means handlers such as Page_Load are not wired up by their names for
        /// this page.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(ASP.configuration_itassetdataplatform_default_aspx @__ctrl) {
            @__ctrl.EnableViewState = false;
            this.InitializeCulture();
            System.Web.UI.RenderMethod @__renderMethod1 = new System.Web.UI.RenderMethod(this.@__Render__control1);
            // Rendering is handed to __Render__control1, so the redirect happens at render time,
            // after the earlier page lifecycle stages have run.
            @__ctrl.SetRenderMethodDelegate(@__renderMethod1);
        }
        
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {

// Redirect with only a URL also ends the current response, so nothing after this call runs.
Response.Redirect(LS.General.PathPrefix() + "configuration/LinkWithCloudSite/Default.aspx");
        
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.configuration_itassetdataplatform_default_aspx.@__fileDependencies);
            // Turns on validation of form, query string and cookie values, which is checked when
            // those collections are read.
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 5381;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
