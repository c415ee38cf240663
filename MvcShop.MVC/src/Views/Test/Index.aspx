<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Test</title></head>
<body>
    <p>log: <%= Html.Encode(ViewData["log"]) %></p>
    <p><a href="<%= Url.Action("CR") %>">CR</a></p>
</body>
</html>
