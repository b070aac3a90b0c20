<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CustomOidScanningActions.aspx.cs" Inherits="configuration_CustomOidScanning_CustomOidScanningActions" %><%
if (ViewModel.IsPostBack) { Response.ContentType = "application/json"; %><%= ViewModel.ToJson() %><% } else { %>
<form id="addcustomoid" runat="server">
    <table>
        <tr><td>Name</td><td><input type="text" name="name" /></td></tr>
        <tr><td>OID</td><td><input type="text" name="oid" placeholder="1.3.6.1.2.1.1.5.0" /></td></tr>
        <tr><td>Target</td><td><input type="text" name="target" placeholder="IP address or range" /></td></tr>
    </table>
    <input type="submit" value="Add" />
</form>
<script type="text/javascript">
    $("#addcustomoid").on("submit", function (e) {
        e.preventDefault();
        $.post(this.action, $(this).serialize(), function (result) {
            if (result.Error) CustomAlert(result.Emsg, "Custom OID"); else location.reload();
        }, "json");
    });
</script>
<% } %>
