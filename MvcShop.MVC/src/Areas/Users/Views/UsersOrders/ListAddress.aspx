<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<AddressBook>>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>收货地址列表</h2>
    <table>
        <tr><th>姓名</th><th>地址</th><th>邮编</th><th>电话</th><th></th></tr>
    <% foreach (var a in Model) { %>
        <tr><td><%= Html.Encode(a.CustomerName) %></td><td><%= Html.Encode(a.Province + " " + a.City + " " + a.County + " " + a.Address) %></td>
            <td><%= a.Postalcode %></td><td><%= Html.Encode(a.Phone) %></td>
            <td><%= Html.ActionLink("修改", "EditAddress", new { id = a.AddressBookId }) %> <%= Html.ActionLink("删除", "DeleteAddress", new { id = a.AddressBookId }) %></td></tr>
    <% } %>
    </table>
    <p><%= Html.ActionLink("添加地址", "AddAddress") %></p>
</asp:Content>
