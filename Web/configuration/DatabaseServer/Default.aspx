<%@ Page Language="C#" MasterPageFile="~/configuration/Config.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Configuration_DatabaseServer_Default" EnableViewState="false" %>
<asp:Content ContentPlaceHolderID="HeadContent" runat="server">
    <title>Database Server | Configuration</title>
    <script type="text/javascript">
        $(document).ready(function () { $("#navigationLeft a#databaseserver").addClass("active"); });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <%= new LS.CustomControls.LsConfigBarControl { Title = "Database Server", Top = true } %>
    <% if (DefaultPassword) { %>
    <p class="warning" id="defaultpasswordwarning">Your database connection uses the default password. Change it.</p>
    <% } %>
    <table id="databaseserver">
        <% if (Dssql != null) { %>
        <tr><td>SQL Server version</td><td><%: Dssql.Rows[0]["theversion"] %></td></tr>
        <tr><td>Server name</td><td><%: Dsname.Rows[0]["name"] %></td></tr>
        <tr><td>Database</td><td><%: Dsspace.Rows[0]["database_name"] %></td></tr>
        <tr><td>Database size</td><td><%: Dsspace.Rows[0]["database_size"] %></td></tr>
        <tr><td>Unallocated space</td><td><%: Dsspace.Rows[0]["unallocated space"] %></td></tr>
        <% } %>
        <tr><td>Schema version</td><td><%: Schemaversion %></td></tr>
        <tr><td>Total assets</td><td><%: TotalAssets %></td></tr>
    </table>
    <%= new LS.CustomControls.LsConfigBarControl { Title = "Log files" } %>
    <label><input type="checkbox" id="shrinklog" disabled="disabled" <%= ShrinkLog ? "checked=\"checked\"" : "" %> /> Shrink the database's log files</label>
</asp:Content>
