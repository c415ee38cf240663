<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<Product_property>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Model.Product_propertyId == 0 ? "添加特性" : "编辑特性" %></h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary() %>
        <%= Html.Hidden("Product_propertyId") %>
        <p>特性名称 <%= Html.TextBox("PropertyName") %> <input type="submit" value="保存" /></p>
    <% } %>
    <p><%= Html.ActionLink("返回特性列表", "ListProduct_propertys") %></p>
</asp:Content>
