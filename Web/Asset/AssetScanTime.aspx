<%@ Page Language="C#" MasterPageFile="~/asset.master" AutoEventWireup="true" CodeBehind="AssetScanTime.aspx.cs" Inherits="Asset_AssetScanTime" %>
<asp:Content ContentPlaceHolderID="HeadContent" runat="server"><title>Scan times | Asset</title></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <% if (ViewModel.AssetName == null) { %>
    <p>Asset not found.</p>
    <% } else { %>
    <%= new LS.CustomControls.LsConfigBarControl { Title = "Scan times of " + ViewModel.AssetName, Top = true } %>
    <table id="scantimes">
        <tr><th>Section</th><th>Last scanned</th></tr>
        <% foreach (DataRow row in ViewModel.ScanTimes.Rows) { %>
        <tr><td><%: row["Section"] %></td><td><%: ((DateTime)row["ScanTime"]).ToString(ViewModel.DateTimeFormat) %></td></tr>
        <% } %>
    </table>
    <% } %>
</asp:Content>
