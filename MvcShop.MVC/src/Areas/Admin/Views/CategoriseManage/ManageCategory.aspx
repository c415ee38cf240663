<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<IList<Category>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>分类管理</h2>
    <p><%= Html.ActionLink("添加分类", "CreateNew") %></p>
    <%= Url.WriteCategories(Model, CategoryDisplay.Edit) %>
</asp:Content>
