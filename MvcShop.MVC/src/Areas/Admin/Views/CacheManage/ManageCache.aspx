<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>缓存管理</h2>
    <table border="1">
        <tr><th>键</th><th>类型</th><th></th></tr>
        <% foreach (System.Collections.DictionaryEntry e in HttpRuntime.Cache) { %>
        <tr><td><%: e.Key %></td><td><%: e.Value.GetType().Name %></td><td><%= Html.ActionLink("删除", "DelCache", new { name = e.Key }) %></td></tr>
        <% } %>
    </table>
    <p><%= Html.ActionLink("清空缓存", "ClearCache") %></p>
</asp:Content>
