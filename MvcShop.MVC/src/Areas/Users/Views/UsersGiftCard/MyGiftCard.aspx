<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>礼品卡充值</h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary(true) %>
        <input type="hidden" name="<%= ViewData["key"] %>" value="<%= ViewData["value"] %>" />
        <p>卡号：<%= Html.TextBox("giftCardNo") %> <%= Html.ValidationMessage("giftCardNo") %></p>
        <p>密码：<%= Html.TextBox("giftCardKey") %> <%= Html.ValidationMessage("giftCardKey") %></p>
        <p><input type="submit" value="充值" /></p>
    <% } %>
</asp:Content>
