<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<ChangePasswordModel>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>修改密码</h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary(true) %>
        <input type="hidden" name="<%= ViewData["key"] %>" value="<%= ViewData["value"] %>" />
        <p>当前密码：<%= Html.PasswordFor(m => m.OldPassword) %> <%= Html.ValidationMessageFor(m => m.OldPassword) %></p>
        <p>新的密码：<%= Html.PasswordFor(m => m.NewPassword) %> <%= Html.ValidationMessageFor(m => m.NewPassword) %></p>
        <p>确认密码：<%= Html.PasswordFor(m => m.ConfirmPassword) %> <%= Html.ValidationMessageFor(m => m.ConfirmPassword) %></p>
        <p><input type="submit" value="修改密码" /></p>
    <% } %>
</asp:Content>
