<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<Category>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Model.CategoryId == 0 ? "添加分类" : "编辑分类" %></h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary() %>
        <%= Html.Hidden("CategoryId") %><%= Html.Hidden("Position") %>
        <p>分类名称 <%= Html.TextBox("CategoryName") %></p>
        <p>上级分类 <%= Html.TextBox("ParentId", null, new { size = 4 }) %> <span id="cats"></span></p>
        <p><input type="submit" value="保存" /> <%= Html.ActionLink("返回分类列表", "ManageCategory") %>
        <% if (Model.CategoryId > 0) { %>| <%= Html.ActionLink("删除（连同子分类）", "Delete", new { id = Model.CategoryId }, new { onclick = "return confirm('删除这个分类及其全部子分类？')" }) %><% } %></p>
    <% } %>
    <script type="text/javascript">
        function subCategories(parentId, box) {
            fetch("<%= Url.Action("GetCategoryJson") %>?id=" + parentId, { headers: { "X-Requested-With": "XMLHttpRequest" } }).then(function (r) { return r.json(); }).then(function (list) {
                if (!list.length) return;
                var s = document.createElement("select");
                s.innerHTML = "<option value=''>选择上级</option>" + list.map(function (c) { return "<option value='" + c.CategoryId + "'>" + String(c.CategoryName).replace(/&/g, "&amp;").replace(/</g, "&lt;") + "</option>"; }).join("");
                s.onchange = function () {
                    while (s.nextSibling) box.removeChild(s.nextSibling);
                    if (s.value) { document.getElementById("ParentId").value = s.value; subCategories(s.value, box); }
                };
                box.appendChild(s);
            });
        }
        subCategories(1, document.getElementById("cats"));
    </script>
</asp:Content>
