<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<IEnumerable<Category>>" %>
<% if (Model != null) { %><%= Url.WriteCategories(Model, CategoryDisplay.View) %><% } %>
