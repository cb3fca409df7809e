<%@ Page Language="C#" Inherits="user" MasterPageFile="~/main.master" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<div id="user">
<h1><%: Page.Title %></h1>
<% if (customimg) { %><img class="userimage" src="userimages/<%: Request["userdomain"] + "_" + Request["username"] %>.jpg" alt="" /><% } %>
<% if (!existsInDatabase) { %><p class="notindatabase"><%: LS.Tr.Do("This user was not found in the database.", false) %></p><% } %>
<% foreach (DataTable details in new[] { DsBasic, DsAdvanced }) { foreach (DataRow row in details.Rows) { %>
<table class="details">
<% foreach (DataColumn column in details.Columns) { %><tr><th><%: LS.Tr.Do(column.ColumnName, false) %></th><td><%: row[column] %></td></tr><% } %>
</table>
<% } } %>
<h2><%: LS.Tr.Do("Manager", false) %></h2>
<ul class="manager"><% foreach (DataRow row in manager.Rows) { %><li><a href="user.aspx?username=<%: row["Username"] %>&amp;userdomain=<%: row["Userdomain"] %>"><%: row["Displayname"] %></a></li><% } %></ul>
<h2><%: LS.Tr.Do("Underlings", false) %></h2>
<ul class="underlings"><% foreach (DataRow row in underlings.Rows) { %><li><a href="user.aspx?username=<%: row["Username"] %>&amp;userdomain=<%: row["Userdomain"] %>"><%: row["Displayname"] %></a></li><% } %></ul>
<h2><%: LS.Tr.Do("AD groups", false) %></h2>
<ul class="adgroups"><% foreach (DataRow row in DsADgroups.Rows) { %><li><%: row["Domain"] %>\<%: row["Name"] %></li><% } %></ul>
<h2><%: LS.Tr.Do("Logon computers", false) %></h2>
<table class="logoncomputers">
<% foreach (DataRow row in logoncomputers.Rows) { %><tr><td><a href="asset.aspx?AssetID=<%: row["AssetID"] %>"><%: row["AssetName"] %></a></td><td><%: LS.Utils.FixDbNull<DateTime>(row["logontime"]).ToString(LS.User.Current().DateFormatTime) %></td></tr><% } %>
</table>
<h2><%: LS.Tr.Do("Asset relations", false) %></h2>
<table class="relations">
<% foreach (DataRow row in DsAssetUserRelations.Rows) { %><tr><td><img src="images/<%: row["RelationTypeIcon16"] %>" alt="" /> <%: row["Name"] %></td><td><a href="asset.aspx?AssetID=<%: row["AssetID"] %>"><%: row["AssetName"] %></a></td></tr><% } %>
</table>
<% if (editing) { %>
<form method="post" action="<%: actionpath %>&amp;action=addrelation">
<ul class="relationtypes"><% foreach (DataRow row in RelationTypes.Rows) { %><li><label><input type="radio" name="relationtype" value="<%: row["RelationTypeID"] %>" /><img src="images/<%: row["iconType"] %>" alt="" /> <%: row["ReverseName"] %></label></li><% } %></ul>
</form>
<% } %>
<h2><%: LS.Tr.Do("Helpdesk", false) %></h2>
<% foreach (DataRow row in hduserdata.Rows) { %><p class="hduser"><%: row["name"] %> <%: row["email"] %> <%: row["telephone"] %></p><% } %>
<table class="tickets">
<% foreach (DataRow row in tickets.Rows) { %><tr><td><a href="helpdesk/Ticket.aspx?tid=<%: row["ticketid"] %>"><%: row["ticketid"] %></a></td><td><%: row["subject"] %></td><td style="color:<%: row["color"] %>"><%: row["statename"] %></td><td><%: row["typename"] %></td><td><%: LS.Utils.FixDbNull<DateTime>(row["date"]).ToString(LS.User.Current().DateFormatTime) %></td></tr><% } %>
</table>
</div>
</asp:Content>
