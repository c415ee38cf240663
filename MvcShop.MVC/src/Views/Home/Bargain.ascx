<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<IEnumerable<FProductList>>" %>
<ul class="products">
<% foreach (var p in Model) { %>
    <li>
        <a href="<%= Url.ToProduct(p.CategoryId, p.ProductId) %>"><%= Html.ThumbnailImg(p.ImageAddress, p.ProductName) %><br />
        <%= Html.Encode(p.ProductName) %></a><br />
        市场价：<del><%= Html.Encode(p.MarkePrice) %></del> 本店价：<%= Html.Encode(p.SellPrice) %>
    </li>
<% } %>
</ul>
