<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<ShoppingCart>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>购物车</h2>
<% if (Model == null || Model.Products.Count == 0) { %>
    <p>购物车是空的。</p>
<% } else { %>
    <table>
        <tr><th>商品</th><th>单价</th><th>数量</th><th>小计</th><th></th></tr>
    <% foreach (var sp in Model.Products) { %>
        <tr><td><a href="<%= Url.ToProduct(sp.CategoryId, sp.ProductId) %>"><%= Html.Encode(sp.ProductName) %></a></td>
            <td><%= sp.SellPrice.ToString("0.00") %></td>
            <td><input type="text" size="3" value="<%= sp.Quantity %>" onchange="setQuantity('<%= Url.ToShoppingCart(sp.ProductId, null) %>', this.value, 'sub<%= sp.ProductId %>');" /></td>
            <td id="sub<%= sp.ProductId %>"><%= sp.MinCount.ToString("0.00") %></td>
            <td><a href="<%= Url.ToDelShoppingCart(sp.ProductId) %>">删除</a></td></tr>
    <% } %>
    </table>
    <p>总价：<span id="total"><%= Model.MaxCount.ToString("0.00") %></span> 元 | <a href="<%= Url.ToDelAllShoppingCart() %>">清空购物车</a></p>
<script type="text/javascript">
    function setQuantity(url, quantity, sub) {
        var x = new XMLHttpRequest();
        x.open("GET", url + "?quantity=" + encodeURIComponent(quantity));
        x.onload = function () {
            var r = JSON.parse(x.responseText);
            document.getElementById(sub).innerHTML = r.MinCount;
            document.getElementById("total").innerHTML = r.MaxCount;
        };
        x.send();
    }
</script>
<% } %>
</asp:Content>
