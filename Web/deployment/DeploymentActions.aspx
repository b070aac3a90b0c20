<%@ Page Language="C#" EnableViewState="false" %>
<%-- Executed by the packages page: the package list (action=loadPackages, packageID marks the selected one) and the steps of one package (action=getSteps&id=). --%>
<% if (Request["action"] == "loadPackages") { %>
<ul id="packages">
    <% foreach (DataRow package in LS.DB.ExecuteDataset("SELECT PackageID, PackageName FROM tsysPackages ORDER BY PackageName").Rows) { %>
    <li<%= package["PackageID"].ToString() == Request["packageID"] ? " class=\"selected\"" : "" %>><a href="<%= LS.General.PathPrefix() %>deployment/Default.aspx?packageID=<%= package["PackageID"] %>"><%: package["PackageName"] %></a></li>
    <% } %>
</ul>
<% } else if (Request["action"] == "getSteps") {
    var id = Convert.ToInt32(Request["id"]); %>
<h3 id="packageName"><%: LS.DB.ExecuteScalar("SELECT PackageName FROM tsysPackages WHERE PackageID = @id", new { id }) %></h3>
<table id="steps">
    <tr><th>Step</th><th>Name</th><th>Command</th></tr>
    <% foreach (DataRow step in LS.DB.ExecuteDataset("SELECT StepNr, StepName, Command FROM tsysPackageSteps WHERE PackageID = @id ORDER BY StepNr", new { id }).Rows) { %>
    <tr><td><%: step["StepNr"] %></td><td><%: step["StepName"] %></td><td><%: step["Command"] %></td></tr>
    <% } %>
</table>
<% } %>
