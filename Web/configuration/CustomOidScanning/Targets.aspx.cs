/*
 * Page code-behind that fills its public view model from a static loader on every request,
 * postbacks included.
 */
using System;
using LS.Controllers;
using LS.Enums;
using LS.Models.ViewModels.Oid;

public partial class configuration_CustomOidScanning_Targets : LS.NoViewStatePage
{
	public OidTargetsViewModel ViewModel;

	protected void Page_Load(object sender, EventArgs e)
	{
		ViewModel = LS.CF.OidTargets.Load();
	}
}
