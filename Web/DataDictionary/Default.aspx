<%@ Page Language="C#" EnableViewState="false" %>
<%
    // The tables of the database and their columns, from the connection's schema information.
    DataTable columns;
    using (var con = LS.DB.Open()) columns = con.GetSchema("Columns");
    var tables = new SortedDictionary<string, List<DataRow>>(StringComparer.OrdinalIgnoreCase);
    foreach (DataRow column in columns.Rows)
    {
        var table = column["TABLE_NAME"].ToString();
        if (!tables.ContainsKey(table)) tables[table] = new List<DataRow>();
        tables[table].Add(column);
    }
%>
<div id="datadictionary">
    <h3>Tables</h3>
    <ul>
    <% foreach (var table in tables.Keys) { %>
        <li><a href="#<%: table %>"><%: table %></a></li>
    <% } %>
    </ul>
    <% foreach (var table in tables) { %>
    <a id="<%: table.Key %>"></a>
    <h3><%: table.Key %> <a href="#toc">top</a></h3>
    <table class="datadictionary">
        <tr><th>Column</th><th>Type</th></tr>
        <% foreach (var column in table.Value) { %>
        <tr><td><%: column["COLUMN_NAME"] %></td><td><%: column["DATA_TYPE"] %></td></tr>
        <% } %>
    </table>
    <% } %>
</div>
