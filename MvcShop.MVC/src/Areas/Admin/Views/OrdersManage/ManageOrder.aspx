<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<OrdersViewData>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>订单管理</h2>
    <% using (Html.BeginForm("ManageOrder", "OrdersManage")) { %>
        订单号 <%= Html.TextBox("billNo") %> <input type="submit" value="查找" /> | <%= Html.ActionLink("订单审核", "AuditOrder") %>
    <% } %>
    <table>
        <tr><th>订单号</th><th>用户</th><th>收货人</th><th>总额</th><th>下单时间</th><th>状态</th><th></th></tr>
        <% foreach (var o in Model.Orderses) { %>
        <tr>
            <td><%= Html.Encode(o.BillNo) %></td>
            <td><%= Html.Encode(o.UserName) %></td>
            <td><%= Html.Encode(o.CustomerName) %></td>
            <td><%= o.TotalValue %></td>
            <td><%= o.Ordered %></td>
            <td><%= Html.OrdersStatus(o.IsInvalid, o.IsActive, o.IsSend, o.IsPayment) %></td>
            <td><%= Html.ActionLink("详细", "Details", new { billNo = o.BillNo }) %>
                <%= Html.ActionLink("作废", "Invalid", new { billNo = o.BillNo }, new { onclick = "return confirm('作废这个订单？')" }) %>
                <%= Html.ActionLink("删除", "Delete", new { billNo = o.BillNo }, new { onclick = "return confirm('删除这个订单？')" }) %></td>
        </tr>
        <% } %>
    </table>
    <p>共 <%= Model.Total %> 页：
    <% for (var i = 1; i <= Model.Total; i++) { %>
        <% if (i == Model.PageIndex) { %><b><%= i %></b><% } else { %><%= Html.ActionLink(i.ToString(), "ManageOrder", new { page = i }) %><% } %>
    <% } %>
    </p>
</asp:Content>
