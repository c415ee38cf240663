<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>关于我们</h2>
    <p><%= Html.Encode(ViewData["Description"]) %></p>
    <p>联系邮箱：<a href="mailto:<%= Html.Encode(ViewData["EmailAddress"]) %>"><%= Html.Encode(ViewData["EmailAddress"]) %></a></p>
    <p><a href="<%= Url.Action("Index", "Ads") %>">广告服务</a></p>
</asp:Content>
