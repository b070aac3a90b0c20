<%@ Page Language="C#" EnableViewState="false" %>
<% var groups = LS.DB.ExecuteDataset("SELECT GroupID, GroupName FROM tsysWebsiteAccessGroups WHERE WebsiteAccess = @access ORDER BY GroupName", new { access = Request["includewebsiteaccess"] == "1" }); %>
<table class="configtable websiteAccessGroups">
    <thead><tr><th class="fakeWebsiteAccessGroupsHeader" data-page="0">Group</th></tr></thead>
    <tbody>
    <% foreach (DataRow row in groups.Rows) { %>
        <tr id="<%: row["GroupID"] %>"><td><%: row["GroupName"] %></td></tr>
    <% } %>
    </tbody>
</table>
