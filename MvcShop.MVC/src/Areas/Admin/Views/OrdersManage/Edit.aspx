<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<Deliver>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Model.DeliverId == 0 ? "添加送货方式" : "编辑送货方式" %></h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary() %>
        <%= Html.Hidden("DeliverId") %>
        <p>名称 <%= Html.TextBox("DeliverName") %> 运费 <%= Html.TextBox("DeliverMoney") %> <input type="submit" value="保存" /></p>
    <% } %>
    <p><%= Html.ActionLink("返回送货方式", "Deliver") %></p>
</asp:Content>
