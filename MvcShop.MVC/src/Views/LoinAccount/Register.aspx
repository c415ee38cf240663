<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<RegisterModel>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>注册</h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary(true) %>
        <input type="hidden" name="<%= ViewData["key"] %>" value="<%= ViewData["value"] %>" />
        <p>用户名：<%= Html.TextBoxFor(m => m.UserName) %> <%= Html.ValidationMessageFor(m => m.UserName) %></p>
        <p>Email地址：<%= Html.TextBoxFor(m => m.Email) %> <%= Html.ValidationMessageFor(m => m.Email) %></p>
        <p>密码：<%= Html.PasswordFor(m => m.Password) %> <%= Html.ValidationMessageFor(m => m.Password) %></p>
        <p>确认密码：<%= Html.PasswordFor(m => m.ConfirmPassword) %> <%= Html.ValidationMessageFor(m => m.ConfirmPassword) %></p>
        <p><input type="submit" value="注册" /></p>
    <% } %>
</asp:Content>
