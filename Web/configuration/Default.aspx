<%@ Page Language="C#" MasterPageFile="~/configuration/Config.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Configuration_Default" %>
<asp:Content ContentPlaceHolderID="HeadContent" runat="server">
    <title>General | Configuration</title>
    <script type="text/javascript">
        $(document).ready(function () { $("#navigationLeft a#general").addClass("active"); });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <%= new LS.CustomControls.LsConfigBarControl { Title = "Licence", Top = true } %>
    <table id="license">
        <tr><td>Status</td><td id="licensestatus"><%: LicenseStatus %></td></tr>
        <tr><td>Valid until</td><td id="validuntil"><%: Validuntil %></td></tr>
        <% if (LicenseStatus == LS.Enums.LicenseStatus.Expired) { %>
        <tr><td>Grace days left</td><td id="gracedays"><%: license.GraceDaysLeft %></td></tr>
        <% } %>
    </table>
    <%= new LS.CustomControls.LsConfigBarControl { Title = "Services" } %>
    <table id="services">
        <tr><th>Service</th><th>Amount</th><th>Valid until</th></tr>
        <% foreach (DataRow row in Dsservices.Rows) { %>
        <tr><td><%: row["ServiceName"] %></td><td><%: row["Amount"] %></td><td><%: row["Validto"] %></td></tr>
        <% } %>
    </table>
    <%= new LS.CustomControls.LsConfigBarControl { Title = "Help desk agents" } %>
    <table id="agents">
        <tr><td>Agent licences</td><td><% foreach (DataRow row in AgentLicenses.Rows) { %><%: row["Amount"] %> <% } %></td></tr>
        <tr><td>Active agents</td><td id="activeagents"><%: Activeagents %></td></tr>
        <tr><td>Agent trial ends</td><td id="agenttrial"><%: agenttrialvalidto %></td></tr>
    </table>
    <%= new LS.CustomControls.LsConfigBarControl { Title = "Version" } %>
    <p id="webversion">Web version <%: Webversion %></p>
</asp:Content>
