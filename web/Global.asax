<%@ Application Inherits="ASP.global_asax" ClassName="global_asax_markup" Language="C#" %>
