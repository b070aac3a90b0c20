<%@ Page Language="C#" EnableViewState="false" %>
<% var block = LS.Models.InfoBlocks.StaticInfoBlock.Find(Convert.ToInt32(Request["static"])); %>
<% if (block != null) { %>
<div class="infoblock" id="infoblock<%= block.InfoBlockId %>">
    <b><%: block.Title %></b>
    <p><%: block.Text %></p>
</div>
<% } %>
