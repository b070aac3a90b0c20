<%@ Page Language="C#" MasterPageFile="~/Scanning/Scanning.master" AutoEventWireup="true" CodeBehind="CredentialsMappings.aspx.cs" Inherits="Scanning_Credentials_CredentialsMappings" %>
<asp:Content ContentPlaceHolderID="HeadContent" runat="server">
    <title>Credentials | Scanning</title>
    <script type="text/javascript">
        $(document).ready(function () { $("#navigationLeft a#credentials").addClass("active"); });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <%= new LsConfigBarControl { Title = "Scanning credentials", Top = true } %>
    <% if (MigrateToNetworkDiscovery) { %><p id="migrating">These mappings are read-only while scanning migrates to network discovery.</p><% } %>
    <p id="mappingcount"><%= CredentialMappings.Item1 %> mappings</p>
    <table id="credentialmappings" class="configtable">
        <tr><th>Credential</th><th>Type</th><th>Username</th><th>Used for</th></tr>
        <% foreach (var mapping in CredentialMappings.Item2.Values) { %>
        <tr><td><%: mapping.Name %></td><td><%: mapping.Type %></td><td><%: mapping.Username %></td><td><%: mapping.Targets.Count == 0 ? "Not mapped" : string.Join(", ", mapping.Targets) %></td></tr>
        <% } %>
    </table>
</asp:Content>
