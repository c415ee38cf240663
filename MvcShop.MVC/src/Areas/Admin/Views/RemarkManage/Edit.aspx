<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<Remark>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Model.RemarkId == 0 ? "回复" : "编辑" + (RemarkType)Model.RemarkType %></h2>
    <% var original = ViewData["ProductsData"] as ProductsViewData; %>
    <% if (original != null) { %>
    <p><%: original.Product == null ? "" : original.Product.ProductName %>：<%: original.Remark.UserName %> 于 <%= original.Remark.DateTime %>：<%: original.Remark.Body %></p>
    <% } %>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginForm()) { %>
        <%= Html.HiddenFor(m => m.RemarkId) %>
        <%= Html.HiddenFor(m => m.ProductId) %>
        <%= Html.HiddenFor(m => m.RemarkType) %>
        <%= Html.HiddenFor(m => m.UserName) %>
        <%= Html.HiddenFor(m => m.DateTime) %>
        <p>内容<br /><%= Html.TextAreaFor(m => m.Body, 6, 80, null) %></p>
        <% if (Model.RemarkId != 0) { %><p><%= Html.CheckBoxFor(m => m.IsHandle) %> 已处理</p><% } %>
        <p><input type="submit" value="保存" /> <%= Html.ActionLink("返回", "ManageRemark") %></p>
    <% } %>
</asp:Content>
