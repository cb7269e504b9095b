<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.Common.DashboardSource" ContentType="text/javascript" %>
// The dashboard's data, read by Dashboard.aspx as a script: the warnings widget's list, each
// warning with its documents and whether the logged employee has read them; the devices widget's
// terminals with their last communication; the exceptions widget's days with their employee.
var dataSourceWarnings = [<%= dataSourceWarnings %>];
var dataSourceDevices = [<%= dataSourceDevices %>];
var dataSourceExceptions = [<%= dataSourceExceptions %>];
