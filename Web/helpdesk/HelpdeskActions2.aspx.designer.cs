/// <summary>
/// Helpdeskactions2 class.
/// </summary>
/// <remarks>
/// Auto-generated class.
/// </remarks>
public partial class helpdesk_HelpdeskActions2 {
    
    /// <summary>
    /// customticketsfilterfrm control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm customticketsfilterfrm;
    
    /// <summary>
    /// frmmergetickets control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm frmmergetickets;
    
    /// <summary>
    /// mergefrm control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm mergefrm;
}
