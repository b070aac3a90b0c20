using System;
using System.Web;
using LS.Enums;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using LS;

public partial class Configuration_Default : System.Web.UI.Page
{
    #region vars
    public int tabposition = 0;

    private DataTable dsservices;
    public DataTable Dsservices
    {
        get { return dsservices; }
        set { dsservices = value; }
    }
    public string agenttrialvalidto;

    private string webversion;
    public string Webversion
    {
        get { return webversion; }
        set { webversion = value; }
    }

    private DataTable agentlicenses = new DataTable();
    public DataTable AgentLicenses
    {
        get { return agentlicenses; }
        set { agentlicenses = value; }
    }

    private int activeagents;
    public int Activeagents
    {
        get { return activeagents; }
        set { activeagents = value; }
    }

    public string Validuntil { get; set; }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        if (LicenseStatus == LicenseStatus.Expired)
        {
            // Grace days are the time to expiry plus a 10-day allowance, truncated to whole days.
            // For example, a license that expired 3.4 days ago gives 6.6 days, and Days keeps 6.
            license.GraceDaysLeft = license.Validto.Subtract(DateTime.Now).Add(new TimeSpan(10, 0, 0, 0)).Days.ToString();
        }

        Dsservices = license.ListServices();

        // The version shown is that of the running web assembly.
        webversion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

        agentlicenses = LS.License.GetLicenseTable((int)LicenseType.ServiceDesk);
        
        activeagents = license.AmountOfActiveAgents();

        // With no agent license rows and an active agent trial, this shows the trial end.
        // Otherwise, if the session marks the license expired, it shows now minus 10 days plus the
        // grace days, and else the trial end again. Substring(0, 11) needs a formatted text of at
        // least 11 characters.
        agenttrialvalidto = (agentlicenses.Rows.Count == 0 && license.AgentTrial) ? license.AgentTrialValidTo.ToString(LS.User.Current().DateTimeFormat).Substring(0, 11) : (LicenseStatus)Session["hdlicensestatus"] == LicenseStatus.Expired ? DateTime.Now.AddDays(-10).AddDays(Convert.ToDouble(license.GraceDaysLeft)).ToString(LS.User.Current().DateTimeFormat).Substring(0, 11) : license.AgentTrialValidTo.ToString(LS.User.Current().DateTimeFormat).Substring(0, 11);

        // A date already reached uses the user's date format. A later date uses the date-time
        // format cut to 11 characters.
        if (license.Validto <= DateTime.Now.Date)
        {
            Validuntil = license.Validto.ToString(LS.User.Current().DateFormat);
        }
        else
        {
            Validuntil = license.Validto.ToString(LS.User.Current().DateTimeFormat).Substring(0, 11);
        }
    }
}
