<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<FrontUserManageViewData>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>我的收藏</h2>
    <table>
        <tr><th>商品</th><th>市场价</th><th>本店价</th><th></th></tr>
    <% foreach (var p in Model.FProductList) { %>
        <tr><td><a href="<%= Url.ToProduct(p.CategoryId, p.ProductId) %>"><%= Html.Encode(p.ProductName) %></a></td>
            <td><%= Html.Encode(p.MarkePrice) %></td><td><%= Html.Encode(p.SellPrice) %></td>
            <td><%= Html.ActionLink("删除", "DeleteFavorites", new { id = p.ProductId }) %></td></tr>
    <% } %>
    </table>
    <p>第 <%= Model.PageIndex %> / <%= Model.Total %> 页
        <% if (Model.PageIndex > 1) { %><%= Html.ActionLink("上一页", "MyFavorites", new { page = Model.PageIndex - 1 }) %><% } %>
        <% if (Model.PageIndex < Model.Total) { %><%= Html.ActionLink("下一页", "MyFavorites", new { page = Model.PageIndex + 1 }) %><% } %></p>
</asp:Content>
