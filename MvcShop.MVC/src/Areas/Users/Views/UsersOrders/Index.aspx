<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>订单中心</h2>
    <ul>
        <li><%= Html.ActionLink("我的订单", "MyOrders") %></li>
        <li><%= Html.ActionLink("我的账户", "MyAccount") %></li>
        <li><%= Html.ActionLink("账户余额", "AccountAmount") %></li>
        <li><%= Html.ActionLink("收货地址", "ListAddress") %></li>
    </ul>
</asp:Content>
