<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <% var d = Model as ProductsViewData; var id = d != null ? d.Product.ProductId : ((Product)Model).ProductId; %>
    <h2><%= id == 0 ? "添加商品" : "编辑商品" %></h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary() %>
        <%= Html.Hidden("Product.ProductId") %><%= Html.Hidden("Product.SellAmount") %><%= Html.Hidden("Product.IsActive") %>
        <p>商品名称 <%= Html.TextBox("Product.ProductName", null, new { size = 60 }) %></p>
        <p>类别 <%= Html.TextBox("Product.CategoryId", null, new { size = 4 }) %> <span id="cats"></span></p>
        <p>显示位置 <%= Html.DropDownList("Product.Position", Enum.GetValues(typeof(PositionType)).Cast<PositionType>().Where(t => t != PositionType.Admin)
            .Select(t => new SelectListItem { Value = ((int)t).ToString(), Text = t.ToString() })) %></p>
        <p>关键字 <%= Html.TextBox("Product.KeyWord", null, new { size = 60 }) %></p>
        <p>商品简述 <%= Html.TextBox("Product.SeoDescription", null, new { size = 60 }) %></p>
        <p>进货价 <%= Html.TextBox("Product.BuyPrice") %> 市场价 <%= Html.TextBox("Product.MarkePrice") %> 优惠价 <%= Html.TextBox("Product.SellPrice") %></p>
        <p>制造商 <%= Html.TextBox("Product.Manufacturer") %> 产地 <%= Html.TextBox("Product.Producer") %></p>
        <p>重量 <%= Html.TextBox("Product.Weight") %> 库存 <%= Html.TextBox("Product.Stock") %></p>
        <p>详细信息<br /><%= Html.TextArea("Product.Description", new { rows = 8, cols = 80 }) %></p>
        <p><input type="submit" value="保存" /> <%= Html.ActionLink("返回列表", "ManageProduct") %></p>
    <% } %>
    <script type="text/javascript">
        function esc(s) { return String(s == null ? "" : s).replace(/&/g, "&amp;").replace(/</g, "&lt;"); }
        function get(url, show) { fetch(url, { headers: { "X-Requested-With": "XMLHttpRequest" } }).then(function (r) { return r.json(); }).then(show); }
        function subCategories(parentId, box) {
            get("<%= Url.Action("GetCategoryJson", "CategoriseManage") %>?id=" + parentId, function (list) {
                if (!list.length) return;
                var s = document.createElement("select");
                s.innerHTML = "<option value=''>选择类别</option>" + list.map(function (c) { return "<option value='" + c.CategoryId + "'>" + esc(c.CategoryName) + "</option>"; }).join("");
                s.onchange = function () {
                    while (s.nextSibling) box.removeChild(s.nextSibling);
                    if (s.value) { document.getElementById("Product_CategoryId").value = s.value; subCategories(s.value, box); }
                };
                box.appendChild(s);
            });
        }
        subCategories(1, document.getElementById("cats"));
    </script>
    <% if (d != null && id > 0) { %>
    <h3>商品图片</h3>
    <div id="images"></div>
    <form action="<%= Url.Action("AddProductImages", new { id }) %>" method="post" enctype="multipart/form-data" target="upload">
        <input type="file" name="image1" /> <input type="file" name="image2" /> <input type="file" name="image3" /> <input type="submit" value="上传" />
    </form>
    <iframe name="upload" style="height:2em;border:0"></iframe>
    <h3>商品特性</h3>
    <div id="ppc"></div>
    <p><select id="PropertyId"><% foreach (var pp in d.Product_properties) { %><option value="<%= pp.Product_propertyId %>"><%= Html.Encode(pp.PropertyName) %></option><% } %></select>
        <input id="PropertyContent" /> <button onclick="addPPC()">添加特性</button></p>
    <script type="text/javascript">
        function showImages() {
            get("<%= Url.Action("GetImages", new { id }) %>", function (list) {
                document.getElementById("images").innerHTML = list.map(function (i) {
                    return "<span><img src='<%= Url.Content("~/") %>" + esc(i.ImageAddress.split(".")[0]) + "-thumnail.png' /> <a href='#' onclick='return del(\"<%= Url.Action("DeleteImage") %>?id=" + i.Product_ImageId + "\", showImages)'>删除</a></span> ";
                }).join("");
            });
        }
        function ppc() {
            get("<%= Url.Action("GetPPC", new { id }) %>", function (list) {
                document.getElementById("ppc").innerHTML = list.map(function (p) {
                    return "<div>" + esc(p.PropertyName) + "：" + esc(p.PropertyContent) + " <a href='#' onclick='return del(\"<%= Url.Action("DeletePPC") %>?id=" + p.Product_propertys_contentId + "\", ppc)'>删除</a></div>";
                }).join("");
            });
        }
        function del(url, reload) { get(url, function (r) { alert(r.msg); reload(); }); return false; }
        function addPPC() {
            var body = new URLSearchParams({ ProductId: "<%= id %>", PropertyId: document.getElementById("PropertyId").value, PropertyContent: document.getElementById("PropertyContent").value });
            fetch("<%= Url.Action("AddPPC") %>", { method: "POST", body: body }).then(function (r) { return r.json(); }).then(function (r) { alert(r.msg); ppc(); });
        }
        document.querySelector("iframe[name=upload]").onload = showImages; showImages(); ppc();
    </script>
    <% } %>
</asp:Content>
