<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<HelperViewData>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>帮助管理</h2>
    <p><%= Html.ActionLink("添加帮助", "AddHelper") %> | <%= Html.ActionLink("帮助类目", "ManageHC") %></p>
    <table border="1">
        <tr><th>编号</th><th>标题</th><th>类目</th><th></th></tr>
        <% foreach (var h in Model.DHelpList) { %>
        <tr><td><%= h.HelperId %></td><td><%: h.HelperName %></td><td><%: h.CategoryName %></td>
            <td><%= Html.ActionLink("编辑", "EditHelper", new { id = h.HelperId }) %> <%= Html.ActionLink("删除", "DeleteHelper", new { id = h.HelperId }) %></td></tr>
        <% } %>
    </table>
    <p>第 <%= Model.PageIndex %> / <%= Model.Total %> 页
        <% if (Model.PageIndex > 1) { %><%= Html.ActionLink("上一页", "ManageHelper", new { page = Model.PageIndex - 1 }) %><% } %>
        <% if (Model.PageIndex < Model.Total) { %><%= Html.ActionLink("下一页", "ManageHelper", new { page = Model.PageIndex + 1 }) %><% } %></p>
</asp:Content>
