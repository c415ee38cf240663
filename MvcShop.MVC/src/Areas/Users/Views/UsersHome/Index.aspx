<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<FrontUserManageViewData>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Html.Encode(Page.User.Identity.Name) %> 的账户</h2>
    <p>账户余额：<%= Html.Encode(Model.UserAmount) %> 元</p>
    <ul>
        <li><%= Html.ActionLink("我的收藏", "MyFavorites") %></li>
        <li><%= Html.ActionLink("我的订单", "MyOrders", "UsersOrders") %></li>
        <li><%= Html.ActionLink("我的账户", "MyAccount", "UsersOrders") %></li>
        <li><%= Html.ActionLink("账户余额", "AccountAmount", "UsersOrders") %></li>
        <li><%= Html.ActionLink("收货地址", "ListAddress", "UsersOrders") %></li>
        <li><%= Html.ActionLink("礼品卡充值", "MyGiftCard", "UsersGiftCard") %></li>
        <li><%= Html.ActionLink("我的评论", "MyRemark", "UsersRemark") %></li>
        <li><%= Html.ActionLink("我的咨询", "MyConsulting", "UsersRemark") %></li>
        <li><%= Html.ActionLink("编辑资料", "EditUserInfo", "UsersAccount") %></li>
        <li><%= Html.ActionLink("修改密码", "ChangePassword", "UsersAccount") %></li>
    </ul>
    <h3>我的收藏</h3>
    <ul>
    <% foreach (var p in Model.FProductList) { %>
        <li><a href="<%= Url.ToProduct(p.CategoryId, p.ProductId) %>"><%= Html.Encode(p.ProductName) %></a> <%= Html.Encode(p.SellPrice) %></li>
    <% } %>
    </ul>
    <h3>最近订单</h3>
    <table>
        <tr><th>订单号</th><th>时间</th><th>金额</th><th>状态</th></tr>
    <% foreach (var o in Model.OrdersCenters) { %>
        <tr><td><%= Html.Encode(o.BillNo) %></td><td><%= Html.Encode(o.Ordered) %></td><td><%= Html.Encode(o.TotalValue) %></td>
            <td><%= Html.OrdersStatus(o.IsInvalid, o.IsActive, o.IsSend, o.IsPayment) %></td></tr>
    <% } %>
    </table>
</asp:Content>
