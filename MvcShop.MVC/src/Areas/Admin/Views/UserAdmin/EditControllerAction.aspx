<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<ControllerAction>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>编辑控制器或动作</h2>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginForm()) { %>
        <%= Html.HiddenFor(m => m.ControllerActionId) %>
        <p><%= Html.CheckBoxFor(m => m.IsControler) %> 是控制器</p>
        <p>所属控制器 <%= ViewData["ControllerSelectList"] != null ? Html.DropDownList("ControlerName", (SelectList)ViewData["ControllerSelectList"], "") : Html.TextBoxFor(m => m.ControlerName) %></p>
        <p>名称 <%= Html.TextBoxFor(m => m.Name) %></p>
        <p>控制器描述 <%= Html.TextBoxFor(m => m.ControlerDescription) %></p>
        <p>动作描述 <%= Html.TextBoxFor(m => m.ActionDescription) %></p>
        <p><%= Html.CheckBoxFor(m => m.IsAllowedNoneRoles) %> 无角色可用 <%= Html.CheckBoxFor(m => m.IsAllowedAllRoles) %> 所有角色可用</p>
        <p><input type="submit" value="保存" /> <%= Html.ActionLink("返回", "NListControllerAction") %></p>
    <% } %>
</asp:Content>
