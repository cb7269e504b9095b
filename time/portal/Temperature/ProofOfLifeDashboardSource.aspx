<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.Temperature.ProofOfLifeDashboardSource" ContentType="text/javascript" %>
// The proof-of-life dashboard's data, read by ProofOfLifeDashboard.aspx as a script for the dates and
// filter in its address (startDate, endDate, optionSelected): the proofs, the suspended/regular pie,
// the proofs done per day and the totals per year.
var dataSourceProofOfLife = [<%= dataSourceProofOfLife %>];
var dataSourceProofOfLifePie = [<%= dataSourceProofOfLifePie %>];
var dataSourceProofOfLifeLine = [<%= dataSourceProofOfLifeLine %>];
var dataSourceProofOfLifeBar = [<%= dataSourceProofOfLifeBar %>];
