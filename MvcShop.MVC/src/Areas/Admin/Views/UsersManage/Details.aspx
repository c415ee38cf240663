<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<MvcShop.Models.ViewDataModels.UserAdministration.DetailsViewModel>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <% var id = Model.User.ProviderUserKey; %>
    <h2>会员帐户：<%: Model.DisplayName %> (<%= Model.Status %>)</h2>
    <p>注册时间 <%= Model.User.CreationDate %>，最后登录 <%= Model.User.LastLoginDate %>，已锁定 <%= Model.User.IsLockedOut ? "是" : "否" %></p>
    <% using (Html.BeginForm("Details", "UsersManage", new { id })) { %>
        <p>Email <%= Html.TextBox("User.Email", Model.User.Email) %></p>
        <p>备注 <%= Html.TextArea("User.Comment", Model.User.Comment) %></p>
        <p><input type="submit" value="保存" /></p>
    <% } %>
    <% using (Html.BeginForm("ChangeApproval", "UsersManage", new { id })) { %>
        <%= Html.Hidden("isApproved", !Model.User.IsApproved) %>
        <p>已激活：<%= Model.User.IsApproved ? "是" : "否" %> <input type="submit" value="<%= Model.User.IsApproved ? "取消激活" : "激活" %>" /></p>
    <% } %>
    <% using (Html.BeginForm("DeleteUser", "UsersManage", new { id })) { %>
        <p><input type="submit" value="删除帐户" onclick="return confirm('删除该帐户?');" /> <%= Html.ActionLink("返回", "Index") %></p>
    <% } %>
</asp:Content>
