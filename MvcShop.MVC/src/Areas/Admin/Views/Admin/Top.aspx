<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <b>后台管理</b> | 服务器 IP：<%= Html.Encode(ViewData["IP"]) %><%= Html.ValidationMessage("IP") %>
    | <a href="<%= Url.Action("Index", "Home", new { area = "" }) %>" target="_blank">网站首页</a>
    | <a href="<%= Url.Action("Right") %>" target="main">后台首页</a>
    | <a href="<%= Url.ToLogOff() %>" target="_top">退出</a>
</asp:Content>
