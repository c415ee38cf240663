<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<IEnumerable<PollOption>>" %>
<% if (Model != null) { %>
<p><%= Html.Encode(ViewData["Subject"]) %></p>
<%= Html.WriteOnlinePoll(Model, (string)ViewData["Selectmode"]) %>
<script type="text/javascript">
    // HeadlePoll answers Ajax posts only.
    document.getElementById("pollForm").onsubmit = function () {
        var data = [], inputs = this.getElementsByTagName("input");
        for (var i = 0; i < inputs.length; i++)
            if (inputs[i].checked) data.push("PollOptionId=" + inputs[i].value);
        var xhr = new XMLHttpRequest();
        xhr.open("POST", this.action);
        xhr.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
        xhr.setRequestHeader("X-Requested-With", "XMLHttpRequest");
        xhr.onload = function () { alert(JSON.parse(xhr.responseText).msg); };
        xhr.send(data.join("&"));
        return false;
    };
</script>
<% } %>
