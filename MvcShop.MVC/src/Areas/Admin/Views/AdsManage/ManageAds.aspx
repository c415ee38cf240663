<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<AdList>>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>广告管理</h2>
    <p><%= Html.ActionLink("添加广告", "AddAds") %> | <%= Html.ActionLink("广告位", "AdPList") %></p>
    <table border="1">
        <tr><th>编号</th><th>广告位</th><th>启用</th><th>起始日期</th><th>结束日期</th><th></th></tr>
        <% foreach (var a in Model) { %>
        <tr><td><%= a.AdsId %></td><td><%: a.Mark %></td><td><%= a.IsUsed ? "是" : "否" %></td><td><%= a.AddDate %></td><td><%= a.EndDate %></td>
            <td><%= Html.ActionLink("编辑", "EditAds", new { id = a.AdsId }) %> <%= Html.ActionLink(a.IsUsed ? "停用" : "启用", "HandleAds", new { id = a.AdsId }) %>
                <%= Html.ActionLink("删除", "DeleteAds", new { id = a.AdsId }) %></td></tr>
        <% } %>
    </table>
</asp:Content>
