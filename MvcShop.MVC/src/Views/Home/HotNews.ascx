<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<IEnumerable<NewsList>>" %>
<ul>
<% foreach (var n in Model) { %>
    <li><a href="<%= Url.ToNews(n.NewsId, n.DateTime) %>"<%= n.HighLight == true ? " class=\"highlight\"" : "" %>><%= Html.Encode(n.Title) %></a></li>
<% } %>
</ul>
