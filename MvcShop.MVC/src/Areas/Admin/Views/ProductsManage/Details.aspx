<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<Product>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Html.Encode(Model.ProductName) %></h2>
    <p>编号：<%= Model.ProductId %> 类别：<%= Model.CategoryId %> 显示位置：<%= (PositionType)Model.Position %></p>
    <p>关键字：<%= Html.Encode(Model.KeyWord) %></p>
    <p>简述：<%= Html.Encode(Model.SeoDescription) %></p>
    <p>进货价：<%= Model.BuyPrice %> 市场价：<%= Model.MarkePrice %> 优惠价：<%= Model.SellPrice %></p>
    <p>制造商：<%= Html.Encode(Model.Manufacturer) %> 产地：<%= Html.Encode(Model.Producer) %> 重量：<%= Model.Weight %></p>
    <p>库存：<%= Model.Stock %> 销量：<%= Model.SellAmount %> 上架时间：<%= Model.ShelvesTime %></p>
    <div><%= Model.Description %></div>
    <p><%= Html.ActionLink("编辑", "Edit", new { id = Model.ProductId }) %> | <%= Html.ActionLink("返回列表", "ManageProduct") %></p>
</asp:Content>
