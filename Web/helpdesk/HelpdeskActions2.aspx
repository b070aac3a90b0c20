<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="HelpdeskActions2.aspx.cs" Inherits="helpdesk_HelpdeskActions2" EnableEventValidation="false" %>
<form id="customticketsfilterfrm" runat="server"></form>
<form id="frmmergetickets" runat="server"></form>
<form id="mergefrm" runat="server"></form>
