<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<UsersViewData>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>会员管理</h2>
    <p><%= Html.ActionLink("表格管理", "NIndex") %></p>
    <% using (Html.BeginForm("FindUser", "GeneralUsersManage")) { %>
        <p>用户名 <input name="userName" /> Email <input name="email" /> <input type="submit" value="查找" /></p>
    <% } %>
    <table border="1">
        <tr><th>编号</th><th>用户名</th><th>Email</th><th>最后登录IP</th><th>最后登录时间</th><th>登录次数</th><th></th></tr>
        <% foreach (var u in Model.Users) { %>
        <tr><td><%= u.UserId %></td><td><%: u.UserName %></td><td><%: u.Email %></td><td><%: u.LastLoginIP %></td><td><%= u.LastLoginTime %></td><td><%= u.LoginTimes %></td>
            <td><%= Html.ActionLink("详细", "Details", new { id = u.UserId }) %> <%= Html.ActionLink("删除", "Delete", new { id = u.UserId }) %></td></tr>
        <% } %>
    </table>
    <p>第 <%= Model.PageIndex %> / <%= Model.Total %> 页
        <% if (Model.PageIndex > 1) { %><%= Html.ActionLink("上一页", "Index", new { page = Model.PageIndex - 1 }) %><% } %>
        <% if (Model.PageIndex < Model.Total) { %><%= Html.ActionLink("下一页", "Index", new { page = Model.PageIndex + 1 }) %><% } %></p>
</asp:Content>
