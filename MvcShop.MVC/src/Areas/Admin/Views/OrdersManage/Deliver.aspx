<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<IList<Deliver>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>送货方式</h2>
    <p><%= Html.ActionLink("添加送货方式", "AddDeliver") %></p>
    <table>
        <tr><th>名称</th><th>运费</th><th></th></tr>
        <% foreach (var d in Model) { %>
        <tr>
            <td><%= Html.Encode(d.DeliverName) %></td>
            <td><%= d.DeliverMoney %></td>
            <td><%= Html.ActionLink("编辑", "Edit", new { id = d.DeliverId }) %>
                <%= Html.ActionLink("删除", "DeleteDeliver", new { id = d.DeliverId }, new { onclick = "return confirm('删除这个送货方式？')" }) %></td>
        </tr>
        <% } %>
    </table>
</asp:Content>
