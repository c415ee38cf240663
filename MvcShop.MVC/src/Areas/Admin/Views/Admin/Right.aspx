<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>欢迎使用后台管理</h2>
    <p>请从左边的菜单选择要管理的内容。</p>
</asp:Content>
