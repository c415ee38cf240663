<%@ Page Language="C#" MasterPageFile="~/Areas/Admin/Views/Shared/Admin.Master" Inherits="System.Web.Mvc.ViewPage<IList<AdPosition>>" %>
<asp:Content ID="Main" ContentPlaceHolderID="MainContent" runat="server">
    <h2>广告位</h2>
    <p><%= Html.ActionLink("广告管理", "ManageAds") %></p>
    <table border="1">
        <tr><th>编号</th><th>标识</th><th>类型</th><th>详细描述</th><th></th></tr>
        <% foreach (var p in Model) { %>
        <tr><td><%= p.AdPositionId %></td><td><input name="Mark" value="<%: p.Mark %>" /></td>
            <td><%= Html.DropDownList("Type", new SelectList((SelectList)ViewData["adTypeList"], "Value", "Text", p.Type)) %></td>
            <td><input name="Description" value="<%: p.Description %>" /></td>
            <td><a href="#" onclick="return adp.edit(this, <%= p.AdPositionId %>);">保存</a> <a href="#" onclick="return adp.del(<%= p.AdPositionId %>);">删除</a></td></tr>
        <% } %>
        <tr><td></td><td><input name="Mark" /></td><td><%= Html.DropDownList("Type", (SelectList)ViewData["adTypeList"]) %></td>
            <td><input name="Description" /></td><td><a href="#" onclick="return adp.add(this);">添加</a></td></tr>
    </table>
    <p id="msg"></p>
    <script type="text/javascript">
    var adp = {
        fields: function (a) {
            return [].map.call(a.parentNode.parentNode.querySelectorAll('input, select'), function (e) {
                return e.name + '=' + encodeURIComponent(e.value);
            }).join('&');
        },
        send: function (method, url, body) {
            var x = new XMLHttpRequest();
            x.open(method, url);
            x.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
            x.onload = function () {
                var d = JSON.parse(x.responseText);
                document.getElementById('msg').textContent = d.Status;
                if (d.Result == 'true' || method == 'GET') location.reload();
            };
            x.send(body);
            return false;
        },
        add: function (a) { return this.send('POST', '<%= Url.Action("AddAdP") %>', 'Redirect=1&' + this.fields(a)); },
        edit: function (a, id) { return this.send('POST', '<%= Url.Action("EditAdP") %>', 'AdPositionId=' + id + '&' + this.fields(a)); },
        del: function (id) { return confirm('删除该广告位及其广告?') && this.send('GET', '<%= Url.Action("DeleteAdP") %>?id=' + id); }
    };
    </script>
</asp:Content>
