<%@ Page Language="C#" EnableViewState="false" EnableEventValidation="false" %>
<%@ Register TagPrefix="widget" TagName="onereport" Src="~/Widgets/onereport.ascx" %>
<%-- Places the one-report widget as the dashboard does: ?TabControlID= addresses its settings. --%>
<widget:onereport ID="onereport" runat="server" />
