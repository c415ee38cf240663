<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<FrontUserManageViewData>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>我的账户</h2>
    <table>
        <tr><th>订单号</th><th>时间</th><th>金额</th><th>状态</th></tr>
    <% foreach (var o in Model.Orderses) { %>
        <tr><td><%= Html.Encode(o.BillNo) %></td><td><%= Html.Encode(o.Ordered) %></td><td><%= Html.Encode(o.TotalValue) %></td>
            <td><%= Html.OrdersStatus(o.IsInvalid, o.IsActive, o.IsSend, o.IsPayment) %></td></tr>
    <% } %>
    </table>
    <p>第 <%= Model.PageIndex %> / <%= Model.Total %> 页
        <% if (Model.PageIndex > 1) { %><%= Html.ActionLink("上一页", "MyAccount", new { page = Model.PageIndex - 1 }) %><% } %>
        <% if (Model.PageIndex < Model.Total) { %><%= Html.ActionLink("下一页", "MyAccount", new { page = Model.PageIndex + 1 }) %><% } %></p>
    <p><%= Html.ActionLink("账户余额", "AccountAmount") %></p>
</asp:Content>
