<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><title>Direct upload</title></head>
<body>
    <h1>Direct upload</h1>
    <p>Photos of a tow are uploaded by POST to <code><%= Url.Content("~/api/HDFiles") %></code>.</p>
</body>
</html>
