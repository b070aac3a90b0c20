/*
 * Code-behind class for this report page that derives from LS.NoViewStatePage and adds no logic of
 * its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Reports_DatabaseDocumentation : LS.NoViewStatePage
{
    /// <summary>
    /// The Load handler is empty, so loading the page runs nothing from this class.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
