<%@ Page Language="C#" MasterPageFile="~/Scanning/Scanning.master" AutoEventWireup="true" CodeBehind="SingleServer.aspx.cs" Inherits="Scanning_AssetRadar_SingleServer" %>
<asp:Content ContentPlaceHolderID="HeadContent" runat="server">
    <title>AssetRadar server | Scanning</title>
    <script type="text/javascript">
        $(document).ready(function () { $("#navigationLeft a#assetradar").addClass("active"); });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <% if (SingleServer == null) { %>
    <p id="noserver">There is no scanning server of that name.</p>
    <% } else { var disabled = IsMigratingToNetworkDiscovery ? " disabled=\"disabled\"" : ""; %>
    <%= new LsConfigBarControl { Title = "AssetRadar: " + SingleServer.ServerName, Top = true } %>
    <p id="licencestatus">Licence: <%: Licence.Status %></p>
    <% if (IsMigratingToNetworkDiscovery) { %><p id="migrating">These settings are read-only while scanning migrates to network discovery.</p><% } %>
    <table id="assetradarserver">
        <tr><td>AssetRadar enabled</td><td><input type="checkbox" name="AssetRadarEnabled"<%= SingleServer.AssetRadarEnabled ? " checked=\"checked\"" : "" %><%= disabled %> /></td></tr>
        <tr><td>IP ranges</td><td><input type="text" name="AssetRadarRange" value="<%: SingleServer.AssetRadarRange %>"<%= disabled %> /></td></tr>
    </table>
    <% } %>
</asp:Content>
