<%@ Page Language="C#" MasterPageFile="~/Scanning/Scanning.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Scanning_OidExplorer_Default" %>
<asp:Content ContentPlaceHolderID="HeadContent" runat="server">
    <title>OID explorer | Scanning</title>
    <script type="text/javascript">
        $(document).ready(function () { $("#navigationLeft a#oidexplorer").addClass("active"); });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <%= new LsConfigBarControl { Title = "OID explorer", Top = true } %>
    <p id="licencestatus">Licence: <%: License.Status %></p>
</asp:Content>
