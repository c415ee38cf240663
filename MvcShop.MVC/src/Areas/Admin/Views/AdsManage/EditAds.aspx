<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<Ads>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>编辑广告</h2>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginForm(null, null, FormMethod.Post, new { enctype = "multipart/form-data" })) { %>
        <%= Html.HiddenFor(m => m.AdsId) %>
        <%= Html.HiddenFor(m => m.ImageUrl) %>
        <p>广告位 <%= ViewData["Select"] != null ? Html.DropDownList("Mark", (SelectList)ViewData["Select"]) : Html.TextBoxFor(m => m.Mark) %></p>
        <p>文字广告 <%= Html.TextBoxFor(m => m.Text) %></p>
        <p>广告图片 <% if (Model.ImageUrl != null) { %><img src="<%= Url.Content("~/" + Model.ImageUrl) %>" alt="" height="40" /><% } %> <input type="file" name="ImageFile" /></p>
        <p>广告链接 <%= Html.TextBoxFor(m => m.LinkUrl) %></p>
        <p><%= Html.CheckBoxFor(m => m.IsUsed) %> 启用</p>
        <p>起始日期 <%= Html.TextBox("AddDate", Model.AddDate.ToString("yyyy-MM-dd HH:mm")) %>
           结束日期 <%= Html.TextBox("EndDate", Model.EndDate.ToString("yyyy-MM-dd HH:mm")) %></p>
        <p><input type="submit" value="保存" /> <%= Html.ActionLink("返回", "ManageAds") %></p>
    <% } %>
</asp:Content>
