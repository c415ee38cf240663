<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<LogOnModel>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>登录</h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary(true) %>
        <input type="hidden" name="<%= ViewData["key"] %>" value="<%= ViewData["value"] %>" />
        <p>用户名：<%= Html.TextBoxFor(m => m.UserName) %> <%= Html.ValidationMessageFor(m => m.UserName) %></p>
        <p>密码：<%= Html.PasswordFor(m => m.Password) %> <%= Html.ValidationMessageFor(m => m.Password) %></p>
        <p>验证码：<%= Html.TextBox("ValidateText", null, new { autocomplete = "off" }) %>
            <img src="<%= Url.RouteUrl("Account", new { action = "ValidateImg" }) %>" alt="验证码" />
            <%= Html.ValidationMessage("ValidateText") %></p>
        <p><%= Html.CheckBox("rememberMe") %> 记住我</p>
        <p><input type="submit" value="登录" /> <%= Html.RouteLink("注册", "Account", new { action = "Register" }) %></p>
    <% } %>
</asp:Content>
