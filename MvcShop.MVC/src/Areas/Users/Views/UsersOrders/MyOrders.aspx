<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<FrontUserManageViewData>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>我的订单</h2>
    <% foreach (var o in Model.OrdersCenters) { %>
    <table>
        <tr><th>订单号</th><td><%= Html.Encode(o.BillNo) %></td><th>时间</th><td><%= Html.Encode(o.Ordered) %></td></tr>
        <tr><th>收货人</th><td><%= Html.Encode(o.CustomerName) %> <%= Html.Encode(o.Phone) %></td><th>地址</th><td><%= Html.Encode(o.Address) %> <%= o.Postalcode %></td></tr>
        <tr><th>配送</th><td><%= Html.Encode(o.DeliverName) %></td><th>金额</th><td><%= Html.Encode(o.TotalValue) %></td></tr>
        <% foreach (var i in o.OrdersInfos) { %>
        <tr><td colspan="2"><%= Html.Encode(i.ProductName) %></td><td><%= Html.Encode(i.OPrice) %></td><td><%= i.Amount %></td></tr>
        <% } %>
        <tr><th>状态</th><td><%= Html.OrdersStatus(o.IsInvalid, o.IsActive, o.IsSend, o.IsPayment) %></td>
            <td colspan="2"><% if (o.IsInvalid != true) { var token = new MvcShop.Extensions.Encryption.AntiForgeryToken(); %>
                <% if (o.IsPayment != true) { using (Html.BeginForm("OrdersPay", "UsersOrders", new { billNo = o.BillNo })) { %><%= Html.Hidden(MvcShop.Extensions.Encryption.AntiForgeryToken.TicksName, token.Value) %><input type="submit" value="支付" /><% } } %>
                <% using (Html.BeginForm("OrdersInvalid", "UsersOrders", new { billNo = o.BillNo })) { %><%= Html.Hidden(MvcShop.Extensions.Encryption.AntiForgeryToken.TicksName, token.Value) %><input type="submit" value="取消订单" /><% } %><% } %></td></tr>
    </table>
    <% } %>
    <p>第 <%= Model.PageIndex %> / <%= Model.Total %> 页
        <% if (Model.PageIndex > 1) { %><%= Html.ActionLink("上一页", "MyOrders", new { page = Model.PageIndex - 1 }) %><% } %>
        <% if (Model.PageIndex < Model.Total) { %><%= Html.ActionLink("下一页", "MyOrders", new { page = Model.PageIndex + 1 }) %><% } %></p>
</asp:Content>
