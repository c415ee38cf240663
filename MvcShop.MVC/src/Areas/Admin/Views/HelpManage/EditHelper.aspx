<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<Helper>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>编辑帮助</h2>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginForm()) { %>
        <%= Html.HiddenFor(m => m.HelperId) %>
        <p>类目 <%= ViewData["hcList"] != null ? Html.DropDownList("CategoryId", (SelectList)ViewData["hcList"]) : Html.TextBoxFor(m => m.CategoryId) %></p>
        <p>标题 <%= Html.TextBoxFor(m => m.HelperName) %></p>
        <p>内容<br /><%= Html.TextAreaFor(m => m.HelperContent, 10, 80, null) %></p>
        <p><input type="submit" value="保存" /> <%= Html.ActionLink("返回", "ManageHelper") %></p>
    <% } %>
</asp:Content>
