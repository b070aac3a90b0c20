<%@ Page Language="C#" EnableViewState="false" %>
<%-- Executed by the schedules page: the deployment schedules (action=loadSchedules) and the scanning servers with their deployment settings (action=loadConfigServers). --%>
<% if (Request["action"] == "loadSchedules") { %>
<table id="schedules">
    <tr><th>Name</th><th>Package</th><th>When</th></tr>
    <% foreach (DataRow schedule in LS.DB.ExecuteDataset("SELECT s.ScheduleName, p.PackageName, s.ScheduleTime FROM tsysPackageSchedules s INNER JOIN tsysPackages p ON p.PackageID = s.PackageID ORDER BY s.ScheduleTime").Rows) { %>
    <tr><td><%: schedule["ScheduleName"] %></td><td><%: schedule["PackageName"] %></td><td><%: Convert.ToDateTime(schedule["ScheduleTime"]).ToString(LS.User.Current().DateTimeFormat) %></td></tr>
    <% } %>
</table>
<% } else if (Request["action"] == "loadConfigServers") { %>
<table id="configservers">
    <tr><th>Scanning server</th><th>Maximum deployment threads</th></tr>
    <% foreach (DataRow server in LS.DB.ExecuteDataset("SELECT Servername, MaxDeploymentThreads FROM tsysASServers ORDER BY Servername").Rows) { %>
    <tr><td><%: server["Servername"] %></td><td><%: server["MaxDeploymentThreads"] %></td></tr>
    <% } %>
</table>
<% } %>
