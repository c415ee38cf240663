<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<User>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>查找会员</h2>
    <% if (Model != null) { %>
    <table border="1">
        <tr><th>编号</th><th>用户名</th><th>Email</th><th>最后登录时间</th><th></th></tr>
        <tr><td><%= Model.UserId %></td><td><%: Model.UserName %></td><td><%: Model.Email %></td><td><%= Model.LastLoginTime %></td>
            <td><%= Html.ActionLink("详细", "Details", new { id = Model.UserId }) %> <%= Html.ActionLink("删除", "Delete", new { id = Model.UserId }) %></td></tr>
    </table>
    <% } else { %><p>没有找到该会员。</p><% } %>
    <p><%= Html.ActionLink("返回", "Index") %></p>
</asp:Content>
