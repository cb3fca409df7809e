<%@ Page Language="C#" Inherits="scanstatus" %>
<div id="scanstatus">
<span id="inprogress">In progress: <%= Inprogress ? "yes" : "no" %></span>
<span id="placeinqueue">Place in queue: <%= Placeinqueue %></span>
<span id="serverdown">Server down: <%= Serverdown ? "yes" : "no" %></span>
</div>
