<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<IEnumerable<CategoryNavigator>>" %>
<ul>
<% foreach (var c in Model) { %>
    <li><a href="<%= Url.ToListProduct(c.CategoryId) %>"><%= Html.Encode(c.CategoryName) %></a>
    <% if (c.CNode != null) { %>
        <ul>
        <% foreach (var n in c.CNode) { %>
            <li><a href="<%= Url.ToListProduct(n.CategoryId) %>"><%= Html.Encode(n.CategoryName) %></a></li>
        <% } %>
        </ul>
    <% } %>
    </li>
<% } %>
</ul>
