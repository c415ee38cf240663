<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <div id="side">
        <h3>商品分类</h3>
        <% Html.RenderAction("DefaultCategorise"); %>
        <h3>新闻动态</h3>
        <% Html.RenderAction("HotNews"); %>
        <h3>在线调查</h3>
        <% Html.RenderAction("DefaultOnlinePoll"); %>
    </div>
    <div id="content">
        <h3>特价商品</h3>
        <% Html.RenderAction("Bargain"); %>
        <h3>热门商品</h3>
        <% Html.RenderAction("HotSell"); %>
        <h3>推荐商品</h3>
        <% Html.RenderAction("Recommend"); %>
        <h3>最新上架</h3>
        <% Html.RenderAction("JustShelves"); %>
    </div>
</asp:Content>
