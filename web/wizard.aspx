<%@ Page Language="C#" Inherits="Wizard" %>
<form id="frmwizard" method="post" action="wizard.aspx"></form>
