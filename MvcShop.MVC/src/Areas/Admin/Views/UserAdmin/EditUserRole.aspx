<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- AddUserRole passes a UserToRoleModel, EditUserRole a UserRole: the fields are read by name. --%>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>用户角色</h2>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginForm()) { %>
        <%= Html.Hidden("UserRoleId") %>
        <% if (Model is UserToRoleModel) { %>
        <p>用户名 <%= Html.TextBox("UserName") %> <input type="button" value="查找" onclick="findUser();" /> <span id="msg"></span></p>
        <p>角色 <%= Html.TextBox("RolesName") %></p>
        <% } %>
        <p>用户ID <%= Html.TextBox("UserId") %> 角色ID <%= Html.TextBox("RoleId") %></p>
        <p><input type="submit" value="保存" /> <%= Html.ActionLink("返回", "Index") %></p>
    <% } %>
    <script type="text/javascript">
    function findUser() {
        var x = new XMLHttpRequest();
        x.open('POST', '<%= Url.Action("GetUserForJson") %>');
        x.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
        x.onload = function () {
            var id = x.status == 200 ? JSON.parse(x.responseText).UserId : 0;
            document.getElementById('UserId').value = id;
            document.getElementById('msg').textContent = id > 0 ? '' : id == -1 ? '该用户已分配角色。' : '没有该用户。';
        };
        x.send('userName=' + encodeURIComponent(document.getElementById('UserName').value));
    }
    </script>
</asp:Content>
