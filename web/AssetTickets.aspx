<%@ Page Language="C#" Inherits="AssetTickets" MasterPageFile="~/asset.master" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="assetdetail" runat="server">
<table class="assettickets">
<tr><th><%: LS.Tr.Do("Subject", false) %></th><th><%: LS.Tr.Do("State", false) %></th><th><%: LS.Tr.Do("Type", false) %></th><th><%: LS.Tr.Do("From", false) %></th><th><%: LS.Tr.Do("Date", false) %></th></tr>
<% foreach (DataRow row in DsTickets.Rows) { %>
<tr><td><a href="helpdesk/Ticket.aspx?tid=<%: row["ticketid"] %>"><%: row["subject"] %></a></td>
<td style="color:<%: row["color"] %>"><%: row["statename"] %></td>
<td><img src="images/<%: row["icon"] %>" alt="" /> <%: row["typename"] %></td>
<td><% if (row["Username"] != DBNull.Value) { %><a href="user.aspx?username=<%: row["Username"] %>&amp;userdomain=<%: row["Userdomain"] %>"><%: row["name"] %></a><% } else { %><%: row["name"] %><% } %></td>
<td><%: LS.Utils.FixDbNull<DateTime>(row["date"]).ToString(LS.User.Current().DateFormatTime) %></td></tr>
<% } %>
</table>
</asp:Content>
