<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<UserInfo>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>编辑用户详细信息</h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary(true) %>
        <input type="hidden" name="UserInfoId" value="<%= Model.UserInfoId %>" /><%= Html.HiddenFor(m => m.UserId) %>
        <% foreach (var f in new[] { "Name:姓名", "Sex:性别", "Identity:身分证号", "Region:省", "City:市", "Area:区", "Mobile:手机", "Phone:电话",
               "YourJobs:您的职务", "CompanyName:公司名称", "CompanyAddress:公司地址", "Email:电子邮件", "Postalcode:邮编" }) {
               var n = f.Split(':'); %>
        <p><%= n[1] %>：<%= Html.TextBox(n[0]) %> <%= Html.ValidationMessage("userInfo." + n[0]) %></p>
        <% } %>
        <p><input type="submit" value="保存" /></p>
    <% } %>
</asp:Content>
