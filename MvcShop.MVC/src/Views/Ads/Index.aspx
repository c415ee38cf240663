<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>广告服务</h2>
    <p>本站各页面设有文字和图片广告位，欢迎投放。联系邮箱：<a href="mailto:<%= Html.Encode(ViewData["EmailAddress"]) %>"><%= Html.Encode(ViewData["EmailAddress"]) %></a></p>
</asp:Content>
