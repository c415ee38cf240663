<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>调查选项管理</h2>
    <p><%= Html.ActionLink("调查主题", "OnlinePollList") %> | <%= Html.ActionLink("添加主题", "AddOnlinePoll") %> | <%= Html.ActionLink("添加选项", "AddPollOption") %></p>
    <% Html.RenderPartial("~/Areas/Admin/Views/NewsManage/Grid.ascx", new ViewDataDictionary {
           { "url", Url.Action("GetListPoll") }, { "cols", "PollOptionId:编号,Subject:调查主题,Options:选项,Color:颜色,Ballots:票数" }, { "search", "Subject:调查主题,Options:选项,Color:颜色" }, { "nosort", "Subject" },
           { "sort", "PollOptionId" }, { "edit", Url.Action("EditPollOption") }, { "del", Url.Action("DelPollOption") + "?pollOptionId=" } }); %>
</asp:Content>
