<%@ Page Language="C#" AutoEventWireup="true" Inherits="MakeThumbnail" %>
<form id="form1" runat="server"></form>
