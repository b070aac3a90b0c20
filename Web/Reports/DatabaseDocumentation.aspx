<%@ Page Title="" Language="C#" MasterPageFile="~/Report/Reports.master" AutoEventWireup="true" CodeBehind="DatabaseDocumentation.aspx.cs" Inherits="Reports_DatabaseDocumentation" EnableViewState="false" %>

<asp:Content ID="Content1" ContentPlaceHolderID="HeadContent" runat="Server">
    <title>Database Documentation</title>
    <script type="text/javascript">
        $(window).on('hashchange', function () {
            if (window.location.hash != undefined && window.location.hash != '' && window.location.hash != '#toc') $(window).scrollTop($(window).scrollTop() - 75);
        });

        $(document).ready(function () {
            if (window.location.hash != undefined && window.location.hash != '' && window.location.hash != '#toc') $(window).scrollTop($(window).scrollTop() - 75);
        });
    </script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="Server">
    <%= new LS.CustomControls.LsConfigBarControl() { Title = "Database Documentation", CustomStyle = "margin-left: " + (LS.General.GetNavigationLeftWidth() + 10) + "px; height: 22px;", Top = true } %>
    <a style="display: block; position: relative;top: -120px; visibility: hidden;" id="toc">&nbsp;</a>
    <div style="margin-left: <%: LS.General.GetNavigationLeftWidth() + 20 %>px; margin-top: -5px;">
        <% Server.Execute(LS.General.PathPrefix() + "DataDictionary/Default.aspx"); %>
    </div>
</asp:Content>
