<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<Role>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>编辑角色</h2>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginForm()) { %>
        <%= Html.HiddenFor(m => m.RoleId) %>
        <p>角色名称 <%= Html.TextBoxFor(m => m.RolesName) %></p>
        <p>描述 <%= Html.TextBoxFor(m => m.Description) %></p>
        <p><input type="submit" value="保存" /> <%= Html.ActionLink("返回", "Index") %></p>
    <% } %>
</asp:Content>
