<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>广告位招租中</h2>
    <p>广告位 <%= Html.Encode(Request.QueryString["mark"]) %> 正在招租。联系邮箱：<a href="mailto:<%= Html.Encode(ViewData["EmailAddress"]) %>"><%= Html.Encode(ViewData["EmailAddress"]) %></a></p>
    <p><a href="<%= Url.Action("Index", "Ads") %>">广告服务</a></p>
</asp:Content>
