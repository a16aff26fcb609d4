<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><title>DLMS Web API</title></head>
<body>
    <h1>DLMS Web API</h1>
    <p>The towing and impound lot service is running. Its routes are under <code>api/</code>.</p>
</body>
</html>
