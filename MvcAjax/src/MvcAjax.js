// MvcAjax client script, served as the web resource "MvcAjax.MvcAjax.js".
// The page fills window.mvcAjax.panels (UpdateAreaID -> wrapper element) after this script.
// mvcAjax.update asks the server for the named panels (all of them when none are named): it sends
// their ids joined by ';' in the MvcAjax_AvailablePanels header and puts each panel's HTML from
// the JSON answer into its wrapper.
window.mvcAjax = {
    panels: {},
    update: function (url, panelIds, method, body, callback) {
        var ids = panelIds || [];
        if (ids.length === 0) {
            for (var id in this.panels) ids.push(id);
        }
        var panels = this.panels;
        var xhr = new XMLHttpRequest();
        xhr.open(method || "GET", url, true);
        xhr.setRequestHeader("MvcAjax_AvailablePanels", ids.join(";"));
        if (body) xhr.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
        xhr.onreadystatechange = function () {
            if (xhr.readyState !== 4 || xhr.status !== 200) return;
            var result = JSON.parse(xhr.responseText);
            for (var key in result) {
                if (panels[key]) panels[key].innerHTML = result[key];
            }
            if (callback) callback(result);
        };
        xhr.send(body || null);
    }
};
