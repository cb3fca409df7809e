<%@ Page Language="C#" Inherits="hoverasset" %>
<% if (DsAsset.Rows.Count > 0) { System.Data.DataRow asset = DsAsset.Rows[0]; %>
<div id="hoverasset">
<% foreach (string img in metroimgs) { %><img src="<%: img %>" alt="" /><% } %>
<h2 id="assetname"><%: asset["AssetName"] %></h2>
<p id="assettype">Type: <%: asset["AssetTypename"] %> (<%= type %>/<%= subtype %>)</p>
<p id="lastlogon">Last logon: <% if (lastlogon.Rows.Count > 0) { %><%: lastlogon.Rows[0]["Userdomain"] %>\<%: lastlogon.Rows[0]["Username"] %> <%: lastlogon.Rows[0]["Logontime"] %><% } %></p>
<p id="location">In location: <%= inlocation ? "yes" : "no" %> <%: asset["Location"] %></p>
<p id="priority">Scan queued: <%= showpriority ? "yes" : "no" %></p>
<ul>
<li id="children">Children: <%= children %></li>
<li id="relations">Relations: <%= dsAssetRelations.Rows.Count + relationsrepeateruser.Items.Count %></li>
<li id="comments">Comments: <%= comments %></li>
<li id="documents">Documents: <%= docs %></li>
<li id="deployments">Deployments: <%= deploym %></li>
<li id="tasks">Tickets: <%= tasks %></li>
<li id="notes">Notes: <%= notes %></li>
<li id="agentnotes">Agent notes: <%= agentnotes %></li>
</ul>
<p id="lastnote">Last note: <%: lastnote %></p>
<p id="subscribers">Subscribers: <% foreach (System.Data.DataRow row in subscribers.Rows) { %><%: row["Username"] %> <% } %></p>
<div id="assetrelationsdiv" runat="server">Asset relations:
<% foreach (System.Data.DataRow row in dsAssetRelations.Rows) { %><a href="hoverasset.aspx?AssetID=<%= row["RelatedAssetID"] %>"><%: row["RelatedAssetName"] %></a> <% } %>
</div>
<div id="userrelationsdiv" runat="server">User relations:
<asp:Repeater ID="relationsrepeateruser" runat="server"><ItemTemplate><%# HttpUtility.HtmlEncode(Eval("Userdomain") + "\\" + Eval("Username")) %> (<%# HttpUtility.HtmlEncode(Eval("RelationType")) %>) </ItemTemplate></asp:Repeater>
</div>
</div>
<% } %>
