<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<UsersViewData>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>角色权限</h2>
    <% var action = ViewContext.RouteData.GetRequiredString("action"); %>
    <% using (Html.BeginForm(action, "UserAdmin", FormMethod.Get)) { %>
        <%= Html.Hidden("id", ViewData["roleId"]) %>
        <p>控制器 <%= Html.DropDownList("ControllerSelecter", (SelectList)ViewData["ControllerSelectList"], "全部") %> <input type="submit" value="筛选" /></p>
    <% } %>
    <% using (Html.BeginForm(action, "UserAdmin", new { id = ViewData["roleId"] })) { %>
        <%= Html.Hidden("roleId", ViewData["roleId"]) %>
        <%= Html.Hidden("caId", string.Join(",", Model.FControllerActions.Select(c => c.ControllerActionId.ToString()).ToArray())) %>
        <table border="1">
            <tr><th>允许</th><th>控制器</th><th>动作</th><th>描述</th></tr>
            <% foreach (var c in Model.FControllerActions) { %>
            <tr><td><input type="checkbox" name="ControllerActionId" value="<%= c.ControllerActionId %>"<%= c.IsAllowed ? " checked=\"checked\"" : "" %> /></td>
                <td><%: c.ControlerName %></td><td><%: c.Name %></td><td><%: c.ActionDescription %></td></tr>
            <% } %>
        </table>
        <p><input type="submit" value="保存" /> <%= Html.ActionLink("返回", "Index") %></p>
    <% } %>
    <p>第 <%= Model.PageIndex %> / <%= Model.Total %> 页
        <% if (Model.PageIndex > 1) { %><%= Html.ActionLink("上一页", action, new { id = ViewData["roleId"], page = Model.PageIndex - 1, ControllerSelecter = Request["ControllerSelecter"] }) %><% } %>
        <% if (Model.PageIndex < Model.Total) { %><%= Html.ActionLink("下一页", action, new { id = ViewData["roleId"], page = Model.PageIndex + 1, ControllerSelecter = Request["ControllerSelecter"] }) %><% } %></p>
</asp:Content>
