<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<NewsViewData>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>新闻管理</h2>
    <p><%= Html.ActionLink("添加新闻", "AddNews") %> | <%= Html.ActionLink("表格管理", "NManageNews") %></p>
    <table border="1">
        <tr><th>编号</th><th>标题</th><th>发布时间</th><th></th></tr>
        <% foreach (var n in Model.NewsList) { %>
        <tr><td><%= n.NewsId %></td><td><%: n.Title %></td><td><%= n.DateTime %></td>
            <td><%= Html.ActionLink("编辑", "Edit", new { id = n.NewsId }) %> <%= Html.ActionLink("删除", "Delete", new { id = n.NewsId }) %></td></tr>
        <% } %>
    </table>
    <p>第 <%= Model.PageIndex %> / <%= Model.Total %> 页
        <% if (Model.PageIndex > 1) { %><%= Html.ActionLink("上一页", "ManageNews", new { page = Model.PageIndex - 1 }) %><% } %>
        <% if (Model.PageIndex < Model.Total) { %><%= Html.ActionLink("下一页", "ManageNews", new { page = Model.PageIndex + 1 }) %><% } %></p>
</asp:Content>
