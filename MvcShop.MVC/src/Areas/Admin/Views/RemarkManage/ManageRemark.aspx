<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<ProductsViewData>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>待处理的评论与咨询</h2>
    <p><%= Html.ActionLink("全部评论", "ListRemark") %></p>
    <table border="1">
        <tr><th>编号</th><th>产品</th><th>用户</th><th>内容</th><th>时间</th><th></th></tr>
        <% foreach (var r in Model.ProductsToRemarkModels) { %>
        <tr><td><%= r.RemarkId %></td><td><%: r.ProductName %></td><td><%: r.UserName %></td><td><%: r.Body %></td><td><%= r.DateTime %></td>
            <td><%= Html.ActionLink("回复", "AddRemark", new { id = r.RemarkId }) %> <%= Html.ActionLink("编辑", "Edit", new { id = r.RemarkId }) %>
                <%= Html.ActionLink("删除", "Delete", new { id = r.RemarkId }) %></td></tr>
        <% } %>
    </table>
    <p>第 <%= Model.PageIndex %> / <%= Model.Total %> 页
        <% if (Model.PageIndex > 1) { %><%= Html.ActionLink("上一页", "ManageRemark", new { page = Model.PageIndex - 1 }) %><% } %>
        <% if (Model.PageIndex < Model.Total) { %><%= Html.ActionLink("下一页", "ManageRemark", new { page = Model.PageIndex + 1 }) %><% } %></p>
</asp:Content>
