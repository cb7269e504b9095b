<%@ Control Language="C#" AutoEventWireup="true" Inherits="Common_Loading" %>
<div id="<%= ClientID %>" class="loading">A carregar...</div>
