<%@ Page Language="C#" Inherits="editreport" %>
<%@ Register TagPrefix="uc" TagName="QueryBuilderReport" Src="~/querybuilderreport.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title><%: reporttitle %></title></head>
<body id="Body1" runat="server">
<form id="serverform" runat="server">
<% if (showTitle) { %><h1><%: reporttitle %></h1><% } %>
<% if (prevlink != "") { %><a href="<%: prevlink %>"><%: LS.Tr.Do("Back", false) %></a><% } %>
<% if (lastsaved != "") { %><p class="lastsaved"><%: LS.Tr.Do("Last saved {0} by {1}", new object[] { lastsaved, lastsavedby }) %></p><% } %>
<uc:QueryBuilderReport ID="QueryBuilder1" runat="server" />
</form>
</body>
</html>
