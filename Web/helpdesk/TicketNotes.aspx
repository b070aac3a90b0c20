<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TicketNotes.aspx.cs" Inherits="helpdesk_TicketNotes" %>
<%
    int pageNumber;
    if (!int.TryParse(Request["page"], out pageNumber) || pageNumber < 1) pageNumber = 1;
    int pages = Math.Max(1, (Notes.Rows.Count + MaxNotesPerPage - 1) / MaxNotesPerPage);
    string link = "TicketNotes.aspx?ticketid=" + Server.UrlEncode(Request["ticketid"]) + (ShowInternal ? "&amp;showinternal=1" : "") + "&amp;page=";
%>
<div class="ticketnotes" data-subtype="<%= Subtype %>">
<% if (Ticketdata.Rows.Count == 0) { %>
    <p>Ticket not found.</p>
<% } else { %>
    <h3>#<%= Ticketdata.Rows[0]["ticketid"] %> <%: Ticketdata.Rows[0]["subject"] %></h3>
    <% if (IsAgent && !ShowInternal) { %><a class="showinternal" href="TicketNotes.aspx?ticketid=<%: Request["ticketid"] %>&amp;showinternal=1">Show internal notes</a><% } %>
    <% for (int i = (pageNumber - 1) * MaxNotesPerPage; i < Math.Min(Notes.Rows.Count, pageNumber * MaxNotesPerPage); i++) { DataRow note = Notes.Rows[i]; %>
    <div class="note<%= (bool)note["isinternal"] ? " internal" : "" %>" id="note<%= note["noteid"] %>">
        <span class="noteby"><%: note["username"] %>, <%: ((DateTime)note["added"]).ToString(LS.User.Current().DateTimeFormat) %></span>
        <p><%: note["note"] %></p>
    </div>
    <% } %>
    <div class="pages">Page <%= pageNumber %> of <%= pages %>
        <% if (pageNumber > 1) { %><a class="newer" href="<%= link + (pageNumber - 1) %>">Newer</a><% } %>
        <% if (pageNumber < pages) { %><a class="older" href="<%= link + (pageNumber + 1) %>">Older</a><% } %>
    </div>
<% } %>
</div>
