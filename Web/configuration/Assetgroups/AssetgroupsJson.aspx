<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Assetgroupsjson.aspx.cs" Inherits="configuration_Assetgroups_AssetgroupsJson" EnableViewState="false" EnableEventValidation="false" %>
<% if (Assettypes != null) { %>
<form id="addassetsform" runat="server">
    <input type="hidden" id="addingassets" runat="server" value="1" />
    <label for="assettype">Add the assets of type</label>
    <select id="assettype" name="assettype">
        <% foreach (DataRow row in Assettypes.Rows) { %>
        <option value="<%: row["AssetType"] %>"><%: row["AssetTypename"] %></option>
        <% } %>
    </select>
    <input type="submit" class="btn" value="Add assets" />
</form>
<% } %>
