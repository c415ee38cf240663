<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>商品管理</h2>
    <p>商品名称 <input id="query" /> <button onclick="load(1)">搜索</button>
        <button onclick="del()">删除选中</button> <a href="<%= Url.Action("AddProduct") %>">添加商品</a></p>
    <table id="grid">
        <thead><tr><th></th><th data-s="ProductId">编号</th><th data-s="ProductName">名称</th><th data-s="BuyPrice">进货价</th><th data-s="MarkePrice">市场价</th>
            <th data-s="SellPrice">优惠价</th><th data-s="Stock">库存</th><th data-s="SellAmount">销量</th><th data-s="ShelvesTime">上架时间</th><th></th></tr></thead>
        <tbody></tbody>
    </table>
    <p><button onclick="load(page - 1)">上一页</button> <span id="pages"></span> <button onclick="load(page + 1)">下一页</button></p>
    <script type="text/javascript">
        var page = 1, rp = 20, sortname = "ProductId", sortorder = "desc", total = 0;
        function esc(s) { return String(s == null ? "" : s).replace(/&/g, "&amp;").replace(/</g, "&lt;"); }
        function load(n) {
            if (n < 1 || (n > 1 && n > Math.ceil(total / rp))) return;
            var body = new URLSearchParams({ page: n, rp: rp, sortname: sortname, sortorder: sortorder, query: document.getElementById("query").value, qtype: "ProductName" });
            fetch("<%= Url.Action("GetProductList") %>", { method: "POST", body: body }).then(function (r) { return r.json(); }).then(function (d) {
                page = d.page; total = d.total;
                document.querySelector("#grid tbody").innerHTML = d.rows.map(function (r) {
                    return "<tr><td><input type='checkbox' value='" + r.id + "' /></td><td>" + r.cell.map(esc).join("</td><td>") +
                        "</td><td><a href='<%= Url.Action("Edit") %>?id=" + r.id + "'>编辑</a> <a href='<%= Url.Action("Details") %>?id=" + r.id + "'>详细</a></td></tr>";
                }).join("");
                document.getElementById("pages").innerHTML = "第 " + page + " / " + Math.max(1, Math.ceil(total / rp)) + " 页（共 " + total + " 个商品）";
            });
        }
        function del() {
            var ids = Array.prototype.map.call(document.querySelectorAll("#grid tbody input:checked"), function (c) { return c.value; });
            if (ids.length && confirm("删除选中的商品？")) location = "<%= Url.Action("DelProduct") %>?productId=" + ids.join(",");
        }
        Array.prototype.forEach.call(document.querySelectorAll("#grid th[data-s]"), function (th) {
            th.onclick = function () { sortorder = sortname == th.dataset.s && sortorder == "desc" ? "asc" : "desc"; sortname = th.dataset.s; load(1); };
        });
        load(1);
    </script>
</asp:Content>
