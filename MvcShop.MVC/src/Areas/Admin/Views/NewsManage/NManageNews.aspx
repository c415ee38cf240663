<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>新闻管理</h2>
    <p><%= Html.ActionLink("添加新闻", "AddNews") %> | <%= Html.ActionLink("分页列表", "ManageNews") %></p>
    <% Html.RenderPartial("~/Areas/Admin/Views/NewsManage/Grid.ascx", new ViewDataDictionary {
           { "url", Url.Action("GetNewsList") }, { "cols", "NewsId:编号,Title:标题,HeadLine:首页显示,HighLight:标题醒目,DateTime:发布时间" }, { "search", "NewsId:编号,Title:标题" },
           { "sort", "NewsId" }, { "edit", Url.Action("Edit") }, { "del", Url.Action("Del") + "?newsId=" } }); %>
</asp:Content>
