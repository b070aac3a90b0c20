<%@ Page Language="C#" MasterPageFile="~/main.master" EnableViewState="false" %>
<asp:Content ContentPlaceHolderID="HeadContent" runat="server"><title>Access denied</title></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h1>Access denied</h1>
    <p>You do not have permission to open this page.</p>
</asp:Content>
