<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.Telework.DashTeleworkSource" ContentType="text/javascript" %>
// The telework dashboard's data, read by DashTelework.aspx as a script: the last telework movements.
var dataSourceMoviments = [<%= dataSourceMoviments %>];
