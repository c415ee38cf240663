<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<UsersViewData>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>角色与权限</h2>
    <p><%= Html.ActionLink("添加角色", "AddRole") %> | <%= Html.ActionLink("控制器与动作", "ListControllerAction") %> |
       <%= Html.ActionLink("控制器与动作(表格)", "NListControllerAction") %> | <%= Html.ActionLink("添加控制器或动作", "AddControllerAction") %></p>
    <h3>角色</h3>
    <table border="1">
        <tr><th>编号</th><th>角色名称</th><th>描述</th><th></th></tr>
        <% foreach (var r in Model.Roles) { %>
        <tr><td><%= r.RoleId %></td><td><%: r.RolesName %></td><td><%: r.Description %></td>
            <td><%= Html.ActionLink("编辑", "EditRole", new { id = r.RoleId }) %> <%= Html.ActionLink("删除", "DeleteRole", new { id = r.RoleId }) %>
                <%= Html.ActionLink("分配权限", "AddControllerActionRole", new { id = r.RoleId }) %> <%= Html.ActionLink("修改权限", "EditControllerActionRole", new { id = r.RoleId }) %>
                <%= Html.ActionLink("添加用户", "AddUserRole", new { r.RoleId, r.RolesName }) %></td></tr>
        <% } %>
    </table>
    <h3>用户角色</h3>
    <table border="1">
        <tr><th>编号</th><th>用户</th><th>角色</th><th></th></tr>
        <% foreach (var u in Model.UserToRoleModels) { %>
        <tr><td><%= u.UserRoleId %></td><td><%: u.UserName %> (<%= u.UserId %>)</td><td><%: u.RolesName %></td>
            <td><%= Html.ActionLink("编辑", "EditUserRole", new { id = u.UserRoleId }) %> <%= Html.ActionLink("删除", "DeleteUserRole", new { id = u.UserRoleId }) %>
                <%= Html.ActionLink("用户资料", "UserInfoDetails", new { id = u.UserId }) %></td></tr>
        <% } %>
    </table>
    <% using (Html.BeginForm("FindUser", "UserAdmin")) { %>
        <p>用户名 <input name="userName" /> Email <input name="email" /> <input type="submit" value="查找" /></p>
    <% } %>
</asp:Content>
