<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Remark>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Model.RemarkType == (int)RemarkType.咨询 ? "商品咨询" : "发表评论" %></h2>
    <% using (Html.BeginForm("AddRemark", "UsersRemark")) { %>
        <%= Html.HiddenFor(m => m.ProductId) %><%= Html.HiddenFor(m => m.RemarkType) %>
        <p>内容：<%= Html.ValidationMessage("remark.Body") %><br /><%= Html.TextAreaFor(m => m.Body, 6, 60, null) %></p>
        <p><input type="submit" value="提交" /></p>
    <% } %>
</asp:Content>
