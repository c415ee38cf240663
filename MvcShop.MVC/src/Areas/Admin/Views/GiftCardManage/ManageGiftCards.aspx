<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<GiftCardViewData>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>礼品卡管理</h2>
    <% using (Html.BeginForm("CreateGiftCard", "GiftCardManage")) { %>
        <p>生成 <input name="quantity" value="10" size="4" /> 张，面值 <%= Html.DropDownList("AmountList", Model.AmountList) %>
           <input type="submit" value="生成" /></p>
    <% } %>
    <% var p = Model.Parameters ?? new Dictionary<string, object>(); %>
    <% using (Html.BeginForm("SelectGiftCards", "GiftCardManage", FormMethod.Get)) { %>
        <p>卡号 <input name="GiftCardNo" value="<%: p.ContainsKey("GiftCardNo") ? p["GiftCardNo"] : "" %>" />
           用户 <input name="UserName" value="<%: p.ContainsKey("UserName") ? p["UserName"] : "" %>" />
           面值 <select name="AmountList"><% foreach (var a in Model.AmountList) { %><option<%= p.ContainsKey("AmountList") && a.Text == p["AmountList"].ToString() ? " selected=\"selected\"" : "" %>><%= a.Text %></option><% } %></select>
           <select name="IsUsed"><option value="false">未使用</option><option value="true"<%= p.ContainsKey("IsUsed") && (bool)p["IsUsed"] ? " selected=\"selected\"" : "" %>>已使用</option></select>
           <input type="submit" value="查询" /> <%= Html.ActionLink("全部未使用", "ManageGiftCards") %></p>
    <% } %>
    <table border="1">
        <tr><th>编号</th><th>卡号</th><th>密码</th><th>面值</th><th>已使用</th><th>生成时间</th><th>使用时间</th><th>用户</th><th></th></tr>
        <% foreach (var g in Model.GiftCards) { %>
        <tr><td><%= g.GiftCardId %></td><td><%: g.GiftCardNo %></td><td><%: g.GiftCardKey %></td><td><%= g.GiftCardValue %></td><td><%= g.IsUsed ? "是" : "否" %></td>
            <td><%= g.CreateTime %></td><td><%= g.UsedTime %></td><td><%: g.UserName %></td>
            <td><%= Html.ActionLink("删除", "DeleteGiftCard", new { id = g.GiftCardId }) %></td></tr>
        <% } %>
    </table>
    <% var pager = Model.Parameters == null ? new RouteValueDictionary() : new RouteValueDictionary(Model.Parameters);
       var action = Model.Parameters == null ? "ManageGiftCards" : "SelectGiftCards"; %>
    <p>第 <%= Model.PageIndex %> / <%= Model.Total %> 页
        <% if (Model.PageIndex > 1) { pager["page"] = Model.PageIndex - 1; %><%= Html.ActionLink("上一页", action, pager) %><% } %>
        <% if (Model.PageIndex < Model.Total) { pager["page"] = Model.PageIndex + 1; %><%= Html.ActionLink("下一页", action, pager) %><% } %></p>
</asp:Content>
