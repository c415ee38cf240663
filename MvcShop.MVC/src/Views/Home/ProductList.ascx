<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<IEnumerable<ProductList>>" %>
<ul>
<% foreach (var p in Model) { %>
    <li><a href="<%= Url.ToProduct(p.CategoryId, p.ProductId) %>"><%= Html.Encode(p.ProductName) %></a></li>
<% } %>
</ul>
