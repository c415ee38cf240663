<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<FrontProductViewData>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
<% var pro = Model.Product; %>
    <div id="content">
    <h2><%= Html.Encode(pro.ProductName) %></h2>
    <p>
    <% foreach (var img in Model.FrontProductImages) { %>
        <a href="<%= Url.Action("ShowBigImg", "Product", new { pic = img.ImageAddress }) %>" target="_blank"><img src="<%= Url.Content("~/" + Html.ThumbnailImg(img.ImageAddress)) %>" alt="<%= Html.Encode(pro.ProductName) %>" /></a>
    <% } %>
    </p>
    <ul>
        <li>市场价：<del><%= pro.MarkePrice %></del> 本店价：<%= pro.SellPrice %></li>
        <li>库存：<%= pro.Stock %> 重量：<%= pro.Weight %></li>
        <li>生产商：<%= Html.Encode(pro.Manufacturer) %> 产地：<%= Html.Encode(pro.Producer) %> 上架时间：<%= pro.ShelvesTime %></li>
    <% foreach (var ppc in Model.PPCModels) { %>
        <li><%= Html.Encode(ppc.PropertyName) %>：<%= Html.Encode(ppc.PropertyContent) %></li>
    <% } %>
    </ul>
    <p><a href="<%= Url.ToShoppingCart(pro.ProductId, null) %>" onclick="return addCart(this.href);">放入购物车</a>
        <a href="<%= Url.ToFavorites(pro.ProductId) %>">收藏</a> <span id="cartInfo"></span></p>
    <div><%= pro.Description %></div>
    <h3>用户评论（<%= Model.RemarkCount %>）</h3>
    <ul>
    <% foreach (var r in Model.Remarks) { %>
        <li><%= Html.Encode(r.UserName) %> <%= r.DateTime %>：<%= Html.Encode(r.Body) %></li>
    <% } %>
    </ul>
    <p><a href="<%= Url.ToUserRemark(pro.ProductId) %>">全部评论</a> | <a href="<%= Url.ToAddRemark(pro.ProductId) %>">发表评论</a> | <a href="<%= Url.ToAddConsultative(pro.ProductId) %>">咨询</a></p>
    </div>
    <div id="side">
        <h3>最近浏览</h3>
        <ul>
        <% foreach (var v in Model.ProductList) { %>
            <li><a href="<%= Url.ToProduct(v.CategoryId, v.ProductId) %>"><%= Html.Encode(v.ProductName) %></a></li>
        <% } %>
        </ul>
        <h3>热卖商品</h3>
        <% Html.RenderAction("ListHotSell", new { id = pro.CategoryId }); %>
    </div>
</asp:Content>
