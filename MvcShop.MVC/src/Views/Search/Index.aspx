<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<FrontProductViewData>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
<%  var p = Model.Parameters;
    // Q and ListProducts share this view; links keep the shopper's filters.
    var isList = (string)ViewContext.RouteData.Values["action"] == "ListProducts";
    Func<string, object, string> link = (key, value) => {
        var rv = new RouteValueDictionary(p);
        rv["keywords"] = Model.KeyWord;
        rv[key] = value;
        if (!isList) return Url.Action("Q", "Search", rv);
        rv["gategoryId"] = rv["CategoryId"];
        rv.Remove("CategoryId");
        return Url.RouteUrl("ProductList", rv);
    }; %>
    <div id="side">
        <h3>商品分类</h3>
        <ul id="topCategories"></ul>
        <% if (isList) Html.RenderAction("GetCategoryById", new { gategoryId = p["CategoryId"] }); %>
        <h3>热门搜索</h3>
        <% Html.RenderAction("GetDefaultKeyWrod", "UsersGiftCard", new { area = "Users" }); %>
    </div>
    <div id="content">
    <form method="get" action="<%= isList ? Url.ToListProduct((int)p["CategoryId"]) : Url.Action("Q", "Search") %>">
        <% if (!isList) { %><input type="hidden" name="CategoryId" value="<%= p["CategoryId"] %>" /><% } %>
        <input type="hidden" name="Show" value="<%= Html.Encode(p["Show"]) %>" />
        关键字 <input type="text" id="kw" name="keywords" list="suggestions" autocomplete="off" value="<%= Html.Encode(Model.KeyWord) %>" />
        <datalist id="suggestions"></datalist>
        价格 <input type="text" name="minPrice" size="5" value="<%= p["minPrice"] %>" /> - <input type="text" name="maxPrice" size="5" value="<%= p["maxPrice"] %>" />
        <label><input type="checkbox" name="Stock" value="true" <%= (bool)p["Stock"] ? "checked=\"checked\"" : "" %> /> 有货</label>
        <%= Html.DropDownList("proOrder", new SelectList(Model.ProductOrder.Items, "Value", "Data", p["proOrder"])) %>
        <input type="submit" value="筛选" />
    </form>
    <p>共 <%= Model.Count %> 件商品 | 显示：<a href="<%= link("Show", "List") %>">列表</a> <a href="<%= link("Show", "Box") %>">大图</a></p>
    <ul class="products">
    <% foreach (var f in Model.FProductList) { %>
        <li><a href="<%= Url.ToProduct(f.CategoryId, f.ProductId) %>"><% if ((string)p["Show"] == "Box") { %><%= Html.ThumbnailImg(f.ImageAddress, f.ProductName) %><br /><% } %><%= Html.Encode(f.ProductName) %></a>
            市场价：<del><%= f.MarkePrice %></del> 本店价：<%= f.SellPrice %> 库存：<%= f.Stock %> 评论：<%= f.Remark %>
            <a href="<%= Url.ToShoppingCart(f.ProductId, null) %>" onclick="return addCart(this.href);">放入购物车</a></li>
    <% } %>
    </ul>
    <p id="cartInfo"></p>
    <p>第 <%= Model.PageIndex %>/<%= Model.Total %> 页：
    <% for (var i = 1; i <= Model.Total; i++) { %>
        <% if (i == Model.PageIndex) { %><%= i %><% } else { %><a href="<%= link("page", i) %>"><%= i %></a><% } %>
    <% } %></p>
    </div>
<script type="text/javascript">
    getJson("<%= Url.Action("GetDefaultCategory", "Search") %>", function (r) {
        for (var i = 0; r.Categories && i < r.Categories.length; i++) {
            var li = document.createElement("li"), a = document.createElement("a");
            a.href = "<%= Url.ToListProduct(0) %>".replace("-0.", "-" + r.Categories[i].CategoryId + ".");
            a.textContent = r.Categories[i].CategoryName;
            li.appendChild(a);
            document.getElementById("topCategories").appendChild(li);
        }
    });
    document.getElementById("kw").oninput = function () {
        if (!this.value) return;
        getJson("<%= Url.Action("ResultKeywords", "Search") %>?q=" + encodeURIComponent(this.value), function (r) {
            var list = document.getElementById("suggestions");
            list.innerHTML = "";
            for (var i = 0; i < r.length; i++) {
                var o = document.createElement("option");
                o.value = r[i];
                list.appendChild(o);
            }
        });
    };
</script>
</asp:Content>
