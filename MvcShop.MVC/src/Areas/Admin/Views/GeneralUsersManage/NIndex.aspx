<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>会员管理</h2>
    <p><%= Html.ActionLink("分页列表", "Index") %></p>
    <% Html.RenderPartial("~/Areas/Admin/Views/NewsManage/Grid.ascx", new ViewDataDictionary {
           { "url", Url.Action("GetUserList") }, { "cols", "UserId:编号,UserName:用户名,Email:Email,LastLoginIP:最后登录IP,LastLoginTime:最后登录时间,LastLogoutTime:最后退出时间,LoginTimes:登录次数" }, { "search", "UserId:编号,UserName:用户名,Email:Email,LastLoginIP:最后登录IP" },
           { "sort", "UserId" }, { "edit", Url.Action("Details") }, { "del", Url.Action("Del") + "?userId=" } }); %>
</asp:Content>
