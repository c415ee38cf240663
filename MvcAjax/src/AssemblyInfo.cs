using System.Web.UI;

// The client script that PageRequestManager links with GetWebResourceUrl.
[assembly: WebResource("MvcAjax.MvcAjax.js", "application/x-javascript")]
