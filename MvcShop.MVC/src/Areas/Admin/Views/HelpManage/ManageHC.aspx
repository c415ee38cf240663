<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<IList<HelpCategory>>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>帮助类目</h2>
    <p><%= Html.ActionLink("帮助管理", "ManageHelper") %></p>
    <table border="1" id="hc">
        <tr><th>编号</th><th>类目名称</th><th></th></tr>
        <% foreach (var c in Model) { %>
        <tr><td><%= c.HelpCategoryId %></td><td><input value="<%: c.CategoryName %>" /></td>
            <td><a href="#" onclick="return hc.edit(this, <%= c.HelpCategoryId %>);">保存</a> <a href="#" onclick="return hc.del(this, <%= c.HelpCategoryId %>);">删除</a></td></tr>
        <% } %>
    </table>
    <p>新类目 <input id="newName" /> <input type="button" value="添加" onclick="hc.add();" /> <span id="msg"></span></p>
    <script type="text/javascript">
    var hc = {
        send: function (method, url, body, done) {
            var x = new XMLHttpRequest();
            x.open(method, url);
            x.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
            x.setRequestHeader('X-Requested-With', 'XMLHttpRequest');
            x.onload = function () { var d = JSON.parse(x.responseText); document.getElementById('msg').textContent = d.msg; done(d); };
            x.send(body);
        },
        add: function () {
            this.send('POST', '<%= Url.Action("AddHC") %>', 'Redirect=1&CategoryName=' + encodeURIComponent(document.getElementById('newName').value), function (d) {
                if (d.status == 'true') location.reload();
            });
        },
        edit: function (a, id) {
            var name = a.parentNode.parentNode.getElementsByTagName('input')[0].value;
            this.send('POST', '<%= Url.Action("EditHC") %>', 'HelpCategoryId=' + id + '&CategoryName=' + encodeURIComponent(name), function () { });
            return false;
        },
        del: function (a, id) {
            if (confirm('删除该类目?')) this.send('GET', '<%= Url.Action("DeleteHC") %>?id=' + id, null, function () {
                var tr = a.parentNode.parentNode; tr.parentNode.removeChild(tr);
            });
            return false;
        }
    };
    </script>
</asp:Content>
