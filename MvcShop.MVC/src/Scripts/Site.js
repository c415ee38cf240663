// Storefront scripts, served through resources.axd?name=js.
function getJson(url, done) {
    var x = new XMLHttpRequest();
    x.open("GET", url);
    x.onload = function () { done(JSON.parse(x.responseText)); };
    x.send();
}
// Puts a product into the cart (Product/UpdateSC) and shows the cart's total.
function addCart(url) {
    getJson(url, function (r) {
        document.getElementById("cartInfo").innerHTML = "已放入购物车" + (r.CartSum ? "，共 " + r.CartSum + " 种商品" : "") + "，总价 " + r.MaxCount + " 元。";
    });
    return false;
}
