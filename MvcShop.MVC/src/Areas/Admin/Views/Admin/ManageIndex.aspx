<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Frameset//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-frameset.dtd">
<html>
<head>
    <meta charset="utf-8" />
    <title>后台管理</title>
</head>
<frameset cols="200,*">
    <frame src="<%= Url.Action("ManageLeft") %>" name="left" />
    <frame src="<%= Url.Action("Right") %>" name="main" />
</frameset>
</html>
