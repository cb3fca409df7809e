<%@ Page Language="C#" MasterPageFile="~/main.master" Inherits="Software_licenses_WindowsLicenses" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h1>Windows licenses</h1>
<table id="windowslicenses">
<tr><th>Operating system</th><th>Licenses</th></tr>
<% foreach (System.Data.DataRow row in Tbloslicenses.Rows) { %>
<tr><td><%: row["OSname"] %></td><td><%: row["Licenses"] %></td></tr>
<% } %>
</table>
</asp:Content>
