<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<FrontProductViewData>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
<% var id = (int)Model.Parameters["ProductId"]; %>
    <h2>商品评论（<%= Model.Count %>）</h2>
    <ul>
    <% foreach (var r in Model.Remarks) { %>
        <li><%= Html.Encode(r.UserName) %> <%= r.DateTime %>：<%= Html.Encode(r.Body) %></li>
    <% } %>
    </ul>
    <p>第 <%= Model.PageIndex %>/<%= Model.Total %> 页：
    <% for (var i = 1; i <= Model.Total; i++) { %>
        <% if (i == Model.PageIndex) { %><%= i %><% } else { %><a href="<%= Url.Action("UserRemark", "Product", new { id, page = i }) %>"><%= i %></a><% } %>
    <% } %></p>
    <p><a href="<%= Url.ToAddRemark(id) %>">发表评论</a></p>
</asp:Content>
