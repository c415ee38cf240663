<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Html.Encode(ViewData["Page_Title"]) %></h2>
    <p><%= ViewData["Page_Message"] %></p>
    <p><a href="<%= Url.ToHome() %>">返回首页</a></p>
</asp:Content>
