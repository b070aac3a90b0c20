<%@ Page Language="C#" MasterPageFile="~/configuration/Config.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="configuration_Asset_Groups_Default" EnableViewState="false" %>
<asp:Content ContentPlaceHolderID="HeadContent" runat="server">
    <title>Asset Groups | Configuration</title>
    <script type="text/javascript">
        $(document).ready(function () { $("#navigationLeft a#assetgroups").addClass("active"); });
        $(document).on('click', '.addassets', function (e) {
            e.preventDefault();
            var url = $(this).attr('href');
            StandardDialog(url);
            $(document).off('submit', '#addassetsform').on('submit', '#addassetsform', function (e) {
                e.preventDefault();
                $.post(url, $(this).serialize(), function (data) {
                    data = JSON.parse(data);
                    if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');
                    else location.reload();
                });
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <%= new LS.CustomControls.LsConfigBarControl { Title = "Asset Groups", Top = true } %>
    <table id="assetgroups" class="configtable">
        <thead><tr><th>Asset group</th><th>Assets</th><th></th></tr></thead>
        <tbody>
        <% foreach (DataRow row in ViewModel.Groups.Rows) { %>
            <tr id="<%: row["AssetGroupID"] %>"><td><%: row["AssetGroup"] %></td><td><%: row["Assets"] %></td>
                <td><a class="addassets" href="<%= LS.General.PathPrefix() %>configuration/Assetgroups/AssetgroupsJson.aspx?action=addassets&amp;groupid=<%: row["AssetGroupID"] %>">Add assets by type</a></td></tr>
        <% } %>
        </tbody>
    </table>
</asp:Content>
