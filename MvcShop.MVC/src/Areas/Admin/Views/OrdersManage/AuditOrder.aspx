<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<OrdersViewData>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>订单审核</h2>
    <p><%= Html.ActionLink("未激活", "AuditOrder", new { keyWord = "NoActive" }) %> | <%= Html.ActionLink("未支付", "AuditOrder", new { keyWord = "NoPayment" }) %>
        | <%= Html.ActionLink("未发货", "AuditOrder", new { keyWord = "NoSend" }) %> | <%= Html.ActionLink("已激活", "AuditOrder", new { keyWord = "IsActive" }) %>
        | <%= Html.ActionLink("已支付", "AuditOrder", new { keyWord = "IsPayment" }) %> | <%= Html.ActionLink("已发货", "AuditOrder", new { keyWord = "IsSend" }) %></p>
    <% var headle = ViewData["headle"] as string; %>
    <table>
        <tr><th>订单号</th><th>用户</th><th>总额</th><th>下单时间</th><th>状态</th><th></th></tr>
        <% foreach (var o in Model.Orderses) { %>
        <tr>
            <td><%= Html.ActionLink(o.BillNo, "Details", new { billNo = o.BillNo }) %></td>
            <td><%= Html.Encode(o.UserName) %></td>
            <td><%= o.TotalValue %></td>
            <td><%= o.Ordered %></td>
            <td><%= Html.OrdersStatus(o.IsInvalid, o.IsActive, o.IsSend, o.IsPayment) %></td>
            <td><% if (headle != null) { %><%= Html.ActionLink(headle == "Active" ? "激活" : headle == "Payment" ? "已付款" : "发货", "HandleOrder", new { billNo = o.BillNo, headle }) %><% } %></td>
        </tr>
        <% } %>
    </table>
    <p>共 <%= Model.Total %> 页：
    <% for (var i = 1; i <= Model.Total; i++) { %>
        <% if (i == Model.PageIndex) { %><b><%= i %></b><% } else { %><%= Html.ActionLink(i.ToString(), "AuditOrder", new { page = i, keyWord = Model.KeyWord }) %><% } %>
    <% } %>
    </p>
</asp:Content>
