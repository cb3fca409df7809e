<%@ Page Language="C#" MasterPageFile="~/main.master" Inherits="licensecalcos" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h1><%: Page.Title %></h1>
<table id="oslicenses">
<tr><th>Operating system</th><th>Installed</th><th>Licenses</th><th>Difference</th></tr>
<% foreach (System.Data.DataRow row in dscomputers.Rows) { %>
<tr><td><%: row["OSname"] %></td><td><%: row["Installed"] %></td><td><%: row["Licenses"] %></td><td><%: row["Difference"] %></td></tr>
<% } %>
</table>
</asp:Content>
