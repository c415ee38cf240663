<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- Grid for the JSON actions that take page, rp, sortname, sortorder, query, qtype and answer {total, page, rows}.
     ViewData: url (JSON action), cols ("Field:Header,..."), search (the columns that the action searches, as cols; default cols), nosort (fields that the action
     cannot sort by, CSV), sort (first sort field), edit (link per row, ?id= added), del (delete link, ids added as CSV). --%>
<% var cols = ((string)ViewData["cols"]).Split(',').Select(c => c.Split(':')).ToList();
   var search = ((string)(ViewData["search"] ?? ViewData["cols"])).Split(',').Select(c => c.Split(':'));
   var nosort = ((string)ViewData["nosort"] ?? "").Split(','); %>
<form action="#" onsubmit="return grid.load(1);">
    <select id="qtype"><% foreach (var c in search) { %><option value="<%: c[0] %>"><%: c[1] %></option><% } %></select>
    <input id="query" /> <input type="submit" value="查询" />
</form>
<table border="1">
    <thead><tr><th></th><% foreach (var c in cols) { %><th><% if (nosort.Contains(c[0])) { %><%: c[1] %><% } else { %><a href="#" onclick="return grid.sort('<%: c[0] %>');"><%: c[1] %></a><% } %></th><% } %><th></th></tr></thead>
    <tbody id="rows"></tbody>
</table>
<p>
    <a href="#" onclick="return grid.load(grid.page - 1);">上一页</a> <span id="pager"></span>
    <a href="#" onclick="return grid.load(grid.page + 1);">下一页</a>
    <input type="button" value="删除所选" onclick="grid.del();" />
</p>
<script type="text/javascript">
var grid = { page: 1, rp: 20, pages: 1, sortname: '<%: ViewData["sort"] %>', sortorder: 'desc',
    sort: function (f) {
        this.sortorder = this.sortname == f && this.sortorder == 'desc' ? 'asc' : 'desc';
        this.sortname = f;
        return this.load(1);
    },
    load: function (p) {
        if (p < 1 || p > this.pages) return false;
        var x = new XMLHttpRequest(), g = this;
        x.open('POST', '<%= ViewData["url"] %>');
        x.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
        x.onload = function () {
            var d = JSON.parse(x.responseText), tb = document.getElementById('rows');
            g.page = d.page; g.pages = Math.max(Math.ceil(d.total / g.rp), 1);
            tb.innerHTML = '';
            d.rows.forEach(function (r) {
                var tr = tb.insertRow();
                tr.insertCell().innerHTML = '<input type="checkbox" value="' + r.id + '" />';
                r.cell.forEach(function (v) { tr.insertCell().textContent = v == null ? '' : v; });
                tr.insertCell().innerHTML = '<a href="<%= ViewData["edit"] %>?id=' + r.id + '">编辑</a>';
            });
            document.getElementById('pager').textContent = g.page + ' / ' + g.pages + ' (' + d.total + ')';
        };
        x.send('page=' + p + '&rp=' + this.rp + '&sortname=' + this.sortname + '&sortorder=' + this.sortorder +
            '&qtype=' + document.getElementById('qtype').value + '&query=' + encodeURIComponent(document.getElementById('query').value));
        return false;
    },
    del: function () {
        var ids = [].map.call(document.querySelectorAll('#rows input:checked'), function (c) { return c.value; });
        if (ids.length && confirm('删除所选?')) location.href = '<%= ViewData["del"] %>' + ids.join(',');
    }
};
grid.load(1);
</script>
