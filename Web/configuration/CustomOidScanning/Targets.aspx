<%@ Page Language="C#" MasterPageFile="~/configuration/Config.master" AutoEventWireup="true" CodeBehind="Targets.aspx.cs" Inherits="configuration_CustomOidScanning_Targets" %>
<asp:Content ContentPlaceHolderID="HeadContent" runat="server">
    <title>Custom OID scanning | Configuration</title>
    <script type="text/javascript">
        $(document).ready(function () {
            $("#navigationLeft a#customoidscanning").addClass("active");
            $("a.AddForm").on("click", function (e) { e.preventDefault(); StandardDialog(this.href); });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <%= new LsConfigBarControl { Title = "Custom OID scanning", Top = true } %>
    <%= new LsButtonControl { Text = "Add custom OID", Link = LS.General.PathPrefix() + "configuration/CustomOidScanning/CustomOidScanningActions.aspx", Title = "Add a custom OID to scan", Class = "AddForm" } %>
    <table id="customoidtargets" class="configtable">
        <tr><th>Name</th><th>OID</th><th>Enabled</th><th>Target</th></tr>
        <% foreach (DataRow row in ViewModel.Targets.Rows) { %>
        <tr><td><%: row["Name"] %></td><td><%: row["Oid"] %></td><td><%= (bool)row["Enabled"] ? "Yes" : "No" %></td><td><%: row["Target"] %></td></tr>
        <% } %>
    </table>
</asp:Content>
