<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<OnlinePoll>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>编辑调查主题</h2>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginForm()) { %>
        <%= Html.HiddenFor(m => m.OnlinePollId) %>
        <p>调查主题 <%= Html.TextBoxFor(m => m.Subject) %></p>
        <p>图类型 <%= Html.TextBoxFor(m => m.Charttype) %></p>
        <p>问题类型 <%= Html.DropDownListFor(m => m.Selectmode, new SelectList(new[] { "single", "multipe" }, Model.Selectmode)) %></p>
        <p><input type="submit" value="保存" /> <%= Html.ActionLink("返回", "OnlinePollList") %></p>
    <% } %>
</asp:Content>
