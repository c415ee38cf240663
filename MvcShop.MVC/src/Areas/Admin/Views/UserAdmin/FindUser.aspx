<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<User>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>查找用户</h2>
    <% if (Model != null) { %>
    <p><%= Model.UserId %> <%: Model.UserName %> <%: Model.Email %> <%= Html.ActionLink("用户资料", "UserInfoDetails", new { id = Model.UserId }) %></p>
    <% } else { %><p>没有找到该用户。</p><% } %>
    <p><%= Html.ActionLink("返回", "Index") %></p>
</asp:Content>
