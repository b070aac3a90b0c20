<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="InvalidCertificate.aspx.cs" Inherits="InvalidCertificate" %>
<!DOCTYPE html>
<html>
<head><title>Invalid certificate</title></head>
<body>
    <h1>Invalid certificate</h1>
    <p>The certificate you logged on with was not valid. Your session has ended.</p>
</body>
</html>
