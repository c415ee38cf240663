<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<PagedList.IPagedList<System.Web.Security.MembershipUser>>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>会员帐户</h2>
    <%= Html.ValidationSummary() %>
    <% Html.RenderPartial("List"); %>
</asp:Content>
