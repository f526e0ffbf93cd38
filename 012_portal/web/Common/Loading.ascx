<%@ Control Language="C#" AutoEventWireup="true" Inherits="Common_Loading" %>
<div class="loading" style="display:none">...</div>
