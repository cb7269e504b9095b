<%@ Page Language="C#" AutoEventWireup="true" Inherits="Splitter_CollapseExpand" %>
<!DOCTYPE html>
<html>
<head><title>Portal</title></head>
<body></body>
</html>
