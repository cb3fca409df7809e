<%@ Page Language="C#" Inherits="ViewPage" MasterPageFile="~/main.master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<div id="body" runat="server">
<div id="pageHeader" runat="server"></div>
<div id="Div1" runat="server">
<asp:RadioButtonList ID="template" runat="server" RepeatDirection="Horizontal" />
<asp:DataList ID="listDiv" runat="server"><ItemTemplate><%# Container.DataItem %></ItemTemplate></asp:DataList>
</div>
<div id="mainWidgets" runat="server"></div>
</div>
</asp:Content>
