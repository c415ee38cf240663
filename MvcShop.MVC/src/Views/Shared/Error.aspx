<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<System.Web.Mvc.HandleErrorInfo>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>很抱歉，处理您的请求发生错误。</h2>
    <p><%= Html.Encode(Model.Exception.Message) %></p>
    <p><a href="<%= Url.ToHome() %>">返回首页</a></p>
</asp:Content>
