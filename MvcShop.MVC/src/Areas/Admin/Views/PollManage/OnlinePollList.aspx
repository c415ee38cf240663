<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<IList<OnlinePoll>>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>调查主题</h2>
    <p><%= Html.ActionLink("添加主题", "AddOnlinePoll") %> | <%= Html.ActionLink("调查选项", "ManagePoll") %></p>
    <table border="1">
        <tr><th>编号</th><th>调查主题</th><th>图类型</th><th>问题类型</th><th></th></tr>
        <% foreach (var p in Model) { %>
        <tr><td><%= p.OnlinePollId %></td><td><%: p.Subject %></td><td><%: p.Charttype %></td><td><%: p.Selectmode %></td>
            <td><%= Html.ActionLink("编辑", "EditOnlinePoll", new { id = p.OnlinePollId }) %> <%= Html.ActionLink("删除", "DeleteOnlinePoll", new { id = p.OnlinePollId }) %></td></tr>
        <% } %>
    </table>
    <p>编号最大的主题显示在首页。</p>
</asp:Content>
