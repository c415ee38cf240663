<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<Orders>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>订单 <%= Html.Encode(Model.BillNo) %></h2>
    <p>用户：<%= Html.Encode(Model.UserName) %> 下单时间：<%= Model.Ordered %> 总额：<%= Model.TotalValue %></p>
    <p>收货人：<%= Html.Encode(Model.CustomerName) %> 地址：<%= Html.Encode(Model.Address) %> 邮编：<%= Model.Postalcode %></p>
    <p>电话：<%= Html.Encode(Model.Phone) %> 邮箱：<%= Html.Encode(Model.Email) %> 送货方式：<%= Model.DId %></p>
    <p>备注：<%= Html.Encode(Model.Remark) %></p>
    <p>状态：<%= Html.OrdersStatus(Model.IsInvalid, Model.IsActive, Model.IsSend, Model.IsPayment) %></p>
    <p><%= Html.ActionLink("作废", "Invalid", new { billNo = Model.BillNo }, new { onclick = "return confirm('作废这个订单？')" }) %>
        | <%= Html.ActionLink("删除", "Delete", new { billNo = Model.BillNo }, new { onclick = "return confirm('删除这个订单？')" }) %>
        | <%= Html.ActionLink("返回订单列表", "ManageOrder") %></p>
</asp:Content>
