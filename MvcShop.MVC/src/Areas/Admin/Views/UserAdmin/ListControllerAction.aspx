<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<IList<ControllerAction>>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>控制器与动作</h2>
    <p><%= Html.ActionLink("添加", "AddControllerAction") %> | <%= Html.ActionLink("返回", "Index") %></p>
    <table border="1">
        <tr><th>编号</th><th>控制器</th><th>名称</th><th>控制器描述</th><th>动作描述</th><th>是控制器</th><th>无角色可用</th><th>所有角色可用</th><th></th></tr>
        <% foreach (var c in Model) { %>
        <tr><td><%= c.ControllerActionId %></td><td><%: c.ControlerName %></td><td><%: c.Name %></td><td><%: c.ControlerDescription %></td><td><%: c.ActionDescription %></td>
            <td><%= c.IsControler %></td><td><%= c.IsAllowedNoneRoles %></td><td><%= c.IsAllowedAllRoles %></td>
            <td><%= Html.ActionLink("编辑", "EditControllerAction", new { id = c.ControllerActionId }) %> <%= Html.ActionLink("删除", "DeleteControllerAction", new { id = c.ControllerActionId }) %></td></tr>
        <% } %>
    </table>
</asp:Content>
