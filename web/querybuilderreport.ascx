<%@ Control Language="C#" Inherits="ASP.querybuilderreport_ascx" ClassName="querybuilderreport_markup" %>
<div id="querybuilder"></div>
