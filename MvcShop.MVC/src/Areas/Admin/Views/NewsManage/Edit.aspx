<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<News>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>编辑新闻</h2>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginForm()) { %>
        <%= Html.HiddenFor(m => m.NewsId) %>
        <p>新闻标题 <%= Html.TextBoxFor(m => m.Title) %></p>
        <p><%= Html.CheckBox("HeadLine", Model.HeadLine == true) %> 首页显示
           <%= Html.CheckBox("HighLight", Model.HighLight == true) %> 标题醒目</p>
        <p>新闻内容<br /><%= Html.TextAreaFor(m => m.Content, 10, 80, null) %></p>
        <p><input type="submit" value="保存" /> <%= Html.ActionLink("返回", "NManageNews") %></p>
    <% } %>
</asp:Content>
