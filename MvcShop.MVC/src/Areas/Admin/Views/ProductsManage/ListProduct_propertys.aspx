<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<ProductsViewData>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>商品特性</h2>
    <p><%= Html.ActionLink("添加特性", "AddPP") %></p>
    <table>
        <tr><th>编号</th><th>特性名称</th><th></th></tr>
        <% foreach (var pp in Model.Product_properties) { %>
        <tr>
            <td><%= pp.Product_propertyId %></td>
            <td><%= Html.Encode(pp.PropertyName) %></td>
            <td><%= Html.ActionLink("编辑", "EditPP", new { id = pp.Product_propertyId }) %>
                <%= Html.ActionLink("删除", "DeletePP", new { id = pp.Product_propertyId }, new { onclick = "return confirm('删除这个特性？')" }) %></td>
        </tr>
        <% } %>
    </table>
    <p>共 <%= Model.Total %> 页：
    <% for (var i = 1; i <= Model.Total; i++) { %>
        <% if (i == Model.PageIndex) { %><b><%= i %></b><% } else { %><%= Html.ActionLink(i.ToString(), "ListProduct_propertys", new { page = i }) %><% } %>
    <% } %>
    </p>
</asp:Content>
