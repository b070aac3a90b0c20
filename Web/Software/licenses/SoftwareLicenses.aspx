<%@ Page Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="SoftwareLicenses.aspx.cs" Inherits="Software_licenses_SoftwareLicenses" %>
<asp:Content ContentPlaceHolderID="HeadContent" runat="server"><title>Software licenses</title></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <%= new LS.CustomControls.LsConfigBarControl { Title = "Software licenses", Top = true } %>
    <table id="softwarelicenses">
        <tr><th>License</th><th>Software</th><th>Seats</th><th>Installations</th><th>Compliant</th></tr>
        <% foreach (DataRow row in TblLicenses.Rows) { %>
        <tr class="<%= (bool)row["Compliant"] ? "compliant" : "noncompliant" %>"><td><%: row["LicenseName"] %></td><td><%: row["softwareName"] %></td><td><%= row["Seats"] %></td><td><%= row["Installations"] %></td><td><%= (bool)row["Compliant"] ? "Yes" : "No" %></td></tr>
        <% } %>
    </table>
</asp:Content>
