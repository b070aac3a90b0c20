<%@ Page Language="C#" MasterPageFile="~/Scanning/Scanning.master" AutoEventWireup="true" CodeBehind="Servers.aspx.cs" Inherits="Scanning_AssetRadar_Servers" %>
<asp:Content ContentPlaceHolderID="HeadContent" runat="server">
    <title>AssetRadar | Scanning</title>
    <script type="text/javascript">
        $(document).ready(function () { $("#navigationLeft a#assetradar").addClass("active"); });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <%= new LsConfigBarControl { Title = "AssetRadar", Top = true } %>
    <p id="licencestatus">Licence: <%: Licence.Status %></p>
    <table id="assetradarservers" class="configtable">
        <tr><th>Scanning server</th><th>AssetRadar</th><th>IP ranges</th></tr>
        <% foreach (var server in Servers) { %>
        <tr><td><a href="SingleServer.aspx?server=<%: HttpUtility.UrlEncode(server.ServerName) %>"><%: server.ServerName %></a></td><td><%= server.AssetRadarEnabled ? "Enabled" : "Disabled" %></td><td><%: server.AssetRadarRange %></td></tr>
        <% } %>
    </table>
    <% if (Servers.Count == 0) { %><p id="noservers">No scanning servers yet.</p><% } %>
</asp:Content>
