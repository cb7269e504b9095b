<%@ Page Language="C#" AutoEventWireup="true" Inherits="Common_LogOut" %>
