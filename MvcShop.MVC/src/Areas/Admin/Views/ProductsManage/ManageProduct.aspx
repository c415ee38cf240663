<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<ProductsViewData>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>商品列表</h2>
    <% var keyWord = Model.KeyWord ?? Request["keyWord"]; %>
    <% using (Html.BeginForm("ProductSearch", "ProductsManage")) { %>
        <%= Html.TextBox("keyWord", keyWord) %> <input type="submit" value="搜索" />
        <a href="<%= Url.Action("AddProduct") %>">添加商品</a> | <a href="<%= Url.Action("NManageProduct") %>">表格方式</a>
    <% } %>
    <table>
        <tr><th>编号</th><th>名称</th><th>类别</th><th>优惠价</th><th>库存</th><th>上架时间</th><th></th></tr>
        <% foreach (var p in Model.Products) { %>
        <tr>
            <td><%= p.ProductId %></td>
            <td><%= Html.Encode(p.ProductName) %></td>
            <td><%= p.CategoryId %></td>
            <td><%= Html.Encode(p.SellPrice) %></td>
            <td><%= Html.Encode(p.Stock) %></td>
            <td><%= Html.Encode(p.ShelvesTime) %></td>
            <td><%= Html.ActionLink("详细", "Details", new { id = p.ProductId }) %>
                <%= Html.ActionLink("编辑", "Edit", new { id = p.ProductId }) %>
                <%= Html.ActionLink("删除", "Delete", new { id = p.ProductId }, new { onclick = "return confirm('删除这个商品？')" }) %></td>
        </tr>
        <% } %>
    </table>
    <p>共 <%= Model.Total %> 页：
    <% for (var i = 1; i <= Model.Total; i++) { %>
        <% if (i == Model.PageIndex) { %><b><%= i %></b><% } else if (string.IsNullOrEmpty(keyWord)) { %><%= Html.ActionLink(i.ToString(), "ManageProduct", new { page = i }) %><% } else { %><%= Html.ActionLink(i.ToString(), "ProductSearch", new { page = i, keyWord }) %><% } %>
    <% } %>
    </p>
</asp:Content>
