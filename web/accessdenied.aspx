<%@ Page Language="C#" %>
<!DOCTYPE html>
<html><head><title>Access denied</title></head>
<body><h1>Access denied</h1><p>You do not have the rights to open this page.</p></body></html>
