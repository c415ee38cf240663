<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<PagedList.IPagedList<System.Web.Security.MembershipUser>>" %>
<% using (Html.BeginForm("FindUser", "UsersManage", FormMethod.Get)) { %>
    <p>用户名 <%= Html.TextBox("userName", ViewData["userName"]) %> Email <%= Html.TextBox("email", ViewData["email"]) %> <input type="submit" value="查找" /></p>
<% } %>
<table border="1">
    <tr><th>用户名</th><th>Email</th><th>已激活</th><th>已锁定</th><th>注册时间</th><th>最后登录</th></tr>
    <% foreach (var u in Model) { %>
    <tr><td><%= Html.ActionLink(u.UserName, "Details", new { id = u.ProviderUserKey }) %></td><td><%: u.Email %></td><td><%= u.IsApproved ? "是" : "否" %></td>
        <td><%= u.IsLockedOut ? "是" : "否" %></td><td><%= u.CreationDate %></td><td><%= u.LastLoginDate %></td></tr>
    <% } %>
</table>
<% var action = ViewContext.RouteData.GetRequiredString("action"); %>
<p>第 <%= Model.PageIndex + 1 %> 页
    <% if (Model.PageIndex > 0) { %><%= Html.ActionLink("上一页", action, new { index = Model.PageIndex - 1, userName = ViewData["userName"], email = ViewData["email"] }) %><% } %>
    <% if (Model.HasNextPage) { %><%= Html.ActionLink("下一页", action, new { index = Model.PageIndex + 1, userName = ViewData["userName"], email = ViewData["email"] }) %><% } %></p>
