<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<FrontUserManageViewData>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>我的咨询</h2>
    <table>
        <tr><th>商品</th><th>咨询</th><th>时间</th></tr>
    <% foreach (var r in Model.ProductsToRemarkModels) { %>
        <tr><td><%= Html.Encode(r.ProductName) %></td><td><%= Html.Encode(r.Body) %></td><td><%= Html.Encode(r.DateTime) %></td></tr>
    <% } %>
    </table>
    <p>第 <%= Model.PageIndex %> / <%= Model.Total %> 页
        <% if (Model.PageIndex > 1) { %><%= Html.ActionLink("上一页", "MyConsulting", new { page = Model.PageIndex - 1 }) %><% } %>
        <% if (Model.PageIndex < Model.Total) { %><%= Html.ActionLink("下一页", "MyConsulting", new { page = Model.PageIndex + 1 }) %><% } %></p>
</asp:Content>
