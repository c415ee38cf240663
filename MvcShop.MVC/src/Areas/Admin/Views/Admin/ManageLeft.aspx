<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <p><a href="<%= Url.Action("Index") %>" target="_top">完整后台</a></p>
    <% Html.RenderAction("Left"); %>
</asp:Content>
