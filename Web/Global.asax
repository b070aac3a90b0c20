<%@ Application Language="C#" ClassName="ConsoleApplication" Inherits="ASP.global_asax" %>
