<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>控制器与动作</h2>
    <p><%= Html.ActionLink("添加", "AddControllerAction") %> | <%= Html.ActionLink("返回", "Index") %></p>
    <% Html.RenderPartial("~/Areas/Admin/Views/NewsManage/Grid.ascx", new ViewDataDictionary {
           { "url", Url.Action("GetControllerAction") }, { "cols", "ControllerActionId:编号,ControlerDescription:控制器描述,ActionDescription:动作描述,ControlerName:控制器,Name:名称,Name:路径,IsControler:是控制器,IsAllowedNoneRoles:无角色可用,IsAllowedAllRoles:所有角色可用" }, { "search", "ControlerDescription:控制器描述,ActionDescription:动作描述,ControlerName:控制器,Name:名称" },
           { "sort", "ControllerActionId" }, { "edit", Url.Action("EditControllerAction") }, { "del", Url.Action("DelControllerAction") + "?controllerActionId=" } }); %>
</asp:Content>
