<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="hoverasset.aspx.cs" Inherits="hoverasset" %>
<div class="hoverasset">
<% if (ViewModel.AssetName == null) { %>
    Asset not found.
<% } else { %>
    <b><%: ViewModel.AssetName %></b>
    <table>
        <tr><td>Type</td><td><%: ViewModel.AssetType %></td></tr>
        <tr><td>IP address</td><td><%: ViewModel.IPAddress %></td></tr>
        <tr><td>MAC address</td><td><%: ViewModel.Mac %></td></tr>
        <tr><td>Domain</td><td><%: ViewModel.Domain %></td></tr>
        <tr><td>Last seen</td><td><%: ViewModel.LastSeen %></td></tr>
    </table>
<% } %>
</div>
