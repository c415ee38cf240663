<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<PagedList.IPagedList<System.Web.Security.MembershipUser>>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>查找会员帐户</h2>
    <% Html.RenderPartial("List"); %>
    <p><%= Html.ActionLink("全部帐户", "Index") %></p>
</asp:Content>
