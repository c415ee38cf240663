<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<News>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Html.Encode(Model.Title) %></h2>
    <p><%= Model.DateTime %></p>
    <div><%= Model.Content %></div>
</asp:Content>
