<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<AddressBook>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>收货地址</h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary(true) %>
        <%= Html.Hidden("AddressBookId") %><%= Html.Hidden("UserName", Page.User.Identity.Name) %>
        <p>姓名：<%= Html.TextBox("CustomerName") %> <%= Html.ValidationMessage("CustomerName") %></p>
        <p>省份：<%= Html.TextBox("Province") %> 城市：<%= Html.TextBox("City") %> 地区：<%= Html.TextBox("County") %>
            <%= Html.ValidationMessage("Province") %></p>
        <p>地址：<%= Html.TextBox("Address") %> <%= Html.ValidationMessage("Address") %></p>
        <p>邮编：<%= Html.TextBox("Postalcode") %> <%= Html.ValidationMessage("Postalcode") %></p>
        <p>电话：<%= Html.TextBox("Phone") %> <%= Html.ValidationMessage("Phone") %></p>
        <p><input type="submit" value="保存" /></p>
    <% } %>
</asp:Content>
