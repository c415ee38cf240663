<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<IEnumerable<Navigator>>" %>
<% foreach (var n in Model) { %>
<h4><a href="<%= Url.Action(n.Action, n.Controller) %>" target="main"><%= Html.Encode(n.Title) %></a></h4>
<ul>
    <% foreach (var node in n.NNode) { %>
    <li><a href="<%= Url.Action(node.Action, node.Controller) %>" target="main"><%= Html.Encode(node.Title) %></a></li>
    <% } %>
</ul>
<% } %>
