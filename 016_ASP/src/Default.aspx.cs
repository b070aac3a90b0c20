namespace ASP
{
    public class configuration_itassetdataplatform_default_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler
    {
        
        #region __DefineControls

        [System.Diagnostics.DebuggerNonUserCode()]
        public configuration_itassetdataplatform_default_aspx()
        {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/configuration/ITAssetDataPlatform/Default.aspx";
            // The dependency list is built once per type and kept in static fields. Every later
            // instance reuses it instead of wrapping the same path again.
            if ((global::ASP.configuration_itassetdataplatform_default_aspx.@__initialized == false))
            {
                dependencies = new string[1];
                dependencies[0] = "~/configuration/ITAssetDataPlatform/Default.aspx";
                global::ASP.configuration_itassetdataplatform_default_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.configuration_itassetdataplatform_default_aspx.@__initialized = true;
            }
        }

        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Returning false means Page_Load-style handlers are not wired up by name. Any page logic
        /// has to go through the render delegate.
        /// </summary>
        protected override bool SupportAutoEvents
        {
            get
            {
                return false;
            }
        }

        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        #endregion
        
        #region Control Tree Building

        [System.Diagnostics.DebuggerNonUserCode()]
         private void __BuildControlTree(configuration_itassetdataplatform_default_aspx __ctrl) 
        {
            // View state is turned off because the page keeps no state of its own across
            // postbacks. Its only output is the redirect.
            __ctrl.EnableViewState = false;
            InitializeCulture();
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }

        #endregion

        #region Render Methods

        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            
     // The redirect runs while the page renders, so no markup from this page reaches the visitor.
     // The target path is built on LS.General.PathPrefix() rather than written out in full.
     Response.Redirect(LS.General.PathPrefix() + "configuration/LinkWithCloudSite/Default.aspx");

        }

        #endregion

        #region Framework
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.configuration_itassetdataplatform_default_aspx.@__fileDependencies);
            // Input validation runs during initialization, so request data is checked before any
            // rendering happens, including the redirect.
            Request.ValidateInput();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            return 5381;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            base.ProcessRequest(context);
        }

        static private bool @__initialized;

        static private object @__fileDependencies;
        #endregion
    }
}
