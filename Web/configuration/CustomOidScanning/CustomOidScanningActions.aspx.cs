/*
 * Page code-behind that builds a fresh view model from a new manager on every load.
 */
using System;
using LS;
using LS.CF;
using LS.Enums;
using LS.Models.ViewModels;

public partial class configuration_CustomOidScanning_CustomOidScanningActions : LS.NoViewStatePage
{
	public CustomOidScanningActionsViewModel ViewModel;

	protected void Page_Load(object sender, EventArgs e)
	{
		var mgr = new CustomOidScanningActions();
		// First requests and postbacks both reach this call; only the IsPostBack flag passed in
		// differs.
		ViewModel = mgr.Load(IsPostBack);
	}
}
