<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DeploymentSchedules.aspx.cs" MasterPageFile="Deployment.master" Inherits="deployment_DeploymentSchedules" ResponseEncoding="utf-8" EnableViewState="false" EnableEventValidation="false" %>

<asp:Content ID="HeadContent" ContentPlaceHolderID="HeadContent" runat="server">
    <title>Deployment | Schedules</title>
    <link rel="stylesheet" href="<%=General.PathPrefix()%>css/jquery-ui-timepicker-addon-1.6.3.css"/>
    <script type="text/javascript">
        $(document).ready(function () {
            window.tables = new Array();
        });
    </script>
    <link rel="stylesheet" type="text/css" href="<%=General.PathPrefix()%>css/jquery-ui.multidatespicker.css?<%:General.GetWebversion(false)%>" />
    <script type="text/javascript" src="<%=General.PathPrefix()%>js/jquery-ui.multidatespicker.js?<%:General.GetWebversion(false)%>"></script>
</asp:Content>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
    <CustomControls:LsConfigBarControl runat="server" Title="Schedules" Top="true"/>
    <div id="scheduleContent" class="smallGeneralMargin"><% Server.Execute("ScheduleActions.aspx?action=loadSchedules"); %></div>
    <CustomControls:LsConfigBarControl runat="server" Title="Configurations" OnlineHelp="https://community.example/t5/deploying-software-other-changes/deploying-a-package-manually-or-based-on-a-schedule/ta-p/64329"/>
    <div id="configContent" class="smallGeneralMargin"><% Server.Execute("ScheduleActions.aspx?action=loadConfigServers"); %></div>
</asp:Content>
