<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.Common.DashboardSource" ContentType="text/javascript" %>
// The dashboard's data, read by Dashboard.aspx as a script: the warnings widget's list, each
// warning with its documents and whether the logged employee has read them.
var dataSourceWarnings = [<%= dataSourceWarnings %>];
