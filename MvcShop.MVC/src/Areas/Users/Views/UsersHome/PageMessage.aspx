<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <p><%= Html.Encode(ViewData["Page_Message"]) %></p>
    <p><a href="<%= Url.ToUsersHome() %>">返回会员中心</a></p>
</asp:Content>
