<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<ProductsViewData>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>评论与咨询</h2>
    <p><%= Html.ActionLink("待处理", "ManageRemark") %></p>
    <% var search = new { keyWord = Model.KeyWord, kType = Request["kType"], remarkType = (int)Model.RemarkType }; %>
    <% using (Html.BeginForm("SearchRemark", "RemarkManage", FormMethod.Get)) { %>
        <p><%= Html.DropDownList("kType", new SelectList(new[] { new { V = "UserName", T = "用户" }, new { V = "Body", T = "内容" } }, "V", "T", search.kType)) %>
           <%= Html.TextBox("keyWord", search.keyWord) %>
           <%= Html.DropDownList("remarkType", new SelectList(new[] { new { V = 0, T = "全部" } }.Concat(Enum.GetValues(typeof(RemarkType)).Cast<RemarkType>().Select(t => new { V = (int)t, T = t.ToString() })), "V", "T", search.remarkType)) %>
           <input type="submit" value="查询" /></p>
    <% } %>
    <table border="1">
        <tr><th>编号</th><th>产品编号</th><th>用户</th><th>类型</th><th>内容</th><th>时间</th><th>已处理</th><th></th></tr>
        <% foreach (var r in Model.Remarks) { %>
        <tr><td><%= r.RemarkId %></td><td><%= r.ProductId %></td><td><%: r.UserName %></td><td><%= (RemarkType)r.RemarkType %></td><td><%: r.Body %></td><td><%= r.DateTime %></td>
            <td><%= r.IsHandle ? "是" : "否" %></td>
            <td><%= Html.ActionLink("回复", "AddRemark", new { id = r.RemarkId }) %> <%= Html.ActionLink("编辑", "Edit", new { id = r.RemarkId }) %>
                <%= Html.ActionLink("删除", "Delete", new { id = r.RemarkId }) %></td></tr>
        <% } %>
    </table>
    <p>第 <%= Model.PageIndex %> / <%= Model.Total %> 页
        <% if (Model.PageIndex > 1) { %><%= Html.ActionLink("上一页", "SearchRemark", new { page = Model.PageIndex - 1, search.keyWord, search.kType, search.remarkType }) %><% } %>
        <% if (Model.PageIndex < Model.Total) { %><%= Html.ActionLink("下一页", "SearchRemark", new { page = Model.PageIndex + 1, search.keyWord, search.kType, search.remarkType }) %><% } %></p>
</asp:Content>
