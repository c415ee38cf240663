<%@ Application Codebehind="Global.asax.cs" Inherits="MvcShop.MVC.MvcApplication" Language="C#" %>
