<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Overage>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>账户余额</h2>
    <p>财务总额：<%= Html.Encode(Model.AccountTotal) %></p>
    <p>订单总额：<%= Html.Encode(Model.OrdersTotal) %></p>
    <p>余额：<%= Html.Encode(Model.Overages) %></p>
</asp:Content>
