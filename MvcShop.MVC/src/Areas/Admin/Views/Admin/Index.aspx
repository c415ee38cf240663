<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Frameset//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-frameset.dtd">
<html>
<head>
    <meta charset="utf-8" />
    <title>后台管理</title>
</head>
<frameset rows="50,*,30">
    <frame src="<%= Url.Action("Top") %>" name="top" scrolling="no" />
    <frameset cols="200,*">
        <frame src="<%= Url.Action("Left") %>" name="left" />
        <frame src="<%= Url.Action("Right") %>" name="main" />
    </frameset>
    <frame src="<%= Url.Action("Down") %>" name="down" scrolling="no" />
</frameset>
</html>
