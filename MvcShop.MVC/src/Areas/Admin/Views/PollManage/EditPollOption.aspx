<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<PollOption>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>编辑调查选项</h2>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginForm()) { %>
        <%= Html.HiddenFor(m => m.PollOptionId) %>
        <%= Html.HiddenFor(m => m.Ballots) %>
        <p>调查主题 <%= Html.DropDownList("OId", (SelectList)ViewData["listOP"]) %></p>
        <p>选项 <%= Html.TextBoxFor(m => m.Options) %></p>
        <p>颜色 <%= Html.TextBoxFor(m => m.Color) %> (如 ff0000)</p>
        <p><input type="submit" value="保存" /> <%= Html.ActionLink("返回", "ManagePoll") %></p>
    <% } %>
</asp:Content>
