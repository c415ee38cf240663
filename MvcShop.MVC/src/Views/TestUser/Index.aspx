<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<User>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>TestUser</title></head>
<body>
<% if (Model == null) { %>
    <p>用户 6 不存在。</p>
<% } else { %>
    <p><%= Model.UserId %> <%= Html.Encode(Model.UserName) %> <%= Html.Encode(Model.Email) %> <%= Model.LastLoginTime %> <%= Model.LoginTimes %></p>
<% } %>
    <p><a href="<%= Url.Action("CreateUser") %>">CreateUser</a> | <a href="<%= Url.Action("DelAllUser") %>">DelAllUser</a> | <a href="<%= Url.Action("FindUser") %>">FindUser</a></p>
</body>
</html>
