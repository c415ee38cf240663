<%@ Page Language="C#" %>
<%@ Register Assembly="MvcAjax" Namespace="MvcAjax" TagPrefix="ajax" %>
<%-- MvcAjax example: the "clock" panel is re-rendered alone by a partial request. --%>
<script runat="server">
    void Page_Load(object sender, EventArgs e)
    {
        PageTime.Text = PanelTime.Text = DateTime.Now.ToString("HH:mm:ss.fff");
    }
</script>
<html>
<head><title>MvcAjax example</title></head>
<body>
    <p>Page rendered at <asp:Literal runat="server" ID="PageTime" /></p>
    <ajax:MvcAjaxPanel runat="server" ID="ClockPanel" UpdateAreaID="clock" RenderMode="Block">
        Panel rendered at <asp:Literal runat="server" ID="PanelTime" />
    </ajax:MvcAjaxPanel>
    <button type="button" onclick="mvcAjax.update(location.href, ['clock'])">Update the panel</button>
</body>
</html>
