<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<UserInfo>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>用户资料</h2>
    <% if (Model == null) { %><p>该用户没有填写资料。</p><% } else { %>
    <table border="1">
        <tr><th>用户编号</th><td><%= Model.UserId %></td></tr>
        <tr><th>姓名</th><td><%: Model.Name %></td></tr>
        <tr><th>性别</th><td><%: Model.Sex %></td></tr>
        <tr><th>地区</th><td><%: Model.Region %> <%: Model.City %> <%: Model.Area %></td></tr>
        <tr><th>手机</th><td><%: Model.Mobile %></td></tr>
        <tr><th>电话</th><td><%: Model.Phone %></td></tr>
        <tr><th>Email</th><td><%: Model.Email %></td></tr>
    </table>
    <% } %>
    <p><%= Html.ActionLink("返回", "Index") %></p>
</asp:Content>
