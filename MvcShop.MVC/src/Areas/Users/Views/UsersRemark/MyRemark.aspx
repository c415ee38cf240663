<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<FrontUserManageViewData>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>我的评论</h2>
    <table>
        <tr><th>商品</th><th>评论</th><th>时间</th><th></th></tr>
    <% foreach (var r in Model.ProductsToRemarkModels) { %>
        <tr><td><%= Html.Encode(r.ProductName) %></td><td><%= Html.Encode(r.Body) %></td><td><%= Html.Encode(r.DateTime) %></td>
            <td><%= Html.ActionLink("删除", "DeleteRemark", new { id = r.RemarkId }) %></td></tr>
    <% } %>
    </table>
    <p>第 <%= Model.PageIndex %> / <%= Model.Total %> 页
        <% if (Model.PageIndex > 1) { %><%= Html.ActionLink("上一页", "MyRemark", new { page = Model.PageIndex - 1 }) %><% } %>
        <% if (Model.PageIndex < Model.Total) { %><%= Html.ActionLink("下一页", "MyRemark", new { page = Model.PageIndex + 1 }) %><% } %></p>
</asp:Content>
