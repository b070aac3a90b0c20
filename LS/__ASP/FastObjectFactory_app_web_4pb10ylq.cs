/*
 * Holds a static factory that creates a fresh instance of the redirecting configuration page class
 * on each call.
 */
namespace __ASP {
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
    internal class FastObjectFactory_app_web_4pb10ylq {
        
        #line hidden
        /// <summary>
        /// Private so the class is never instantiated; only its static member is used.
        /// </summary>
        private FastObjectFactory_app_web_4pb10ylq() {
        }
        
        private static object @Create_ASP_configuration_itassetdataplatform_default_aspx() {

#pragma warning disable 618
            // Each call yields a separate page object; no instance is cached or shared.
            return new ASP.configuration_itassetdataplatform_default_aspx();
#pragma warning restore 618
        
        }
    }
}
