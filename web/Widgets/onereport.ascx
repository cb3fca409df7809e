<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_onereport" EnableViewState="false" %>
<form id="WidgetForm" runat="server" target="frmwidget">
    <div class="editpanel">
        Report: <asp:DropDownList ID="report" runat="server" />
        Top: <asp:TextBox ID="txtTop" runat="server" Width="40" />
        Height: <asp:TextBox ID="txtheight" runat="server" Width="40" />
        <asp:Button ID="save" runat="server" />
    </div>
</form>
<h3><%: title %></h3>
<% if (errormessage != "") { %>
<div class="Widget_noresults"><p><%: errormessage %></p></div>
<% } else { %>
<div style="height: <%: height %>px; overflow: auto;">
<table>
    <tr><% foreach (System.Data.DataColumn column in result.Columns) { %><th><%: column.ColumnName %></th><% } %></tr>
    <% foreach (System.Data.DataRow row in result.Rows) { %>
    <tr<% if (hasthestate) { %> class="state<%: row["State"] %>"<% } %>>
        <% foreach (System.Data.DataColumn column in result.Columns) { %>
        <td><% if (hasassetid && column.ColumnName == "AssetID") { %><a href="<%= LS.General.PathPrefix() %>asset.aspx?AssetID=<%: row["AssetID"] %>"><%: row["AssetID"] %></a><% } else { %><%: row[column] %><% } %></td>
        <% } %>
    </tr>
    <% } %>
</table>
<p><%: result.Rows.Count %> / <%: count %></p>
</div>
<% } %>
