<%@ Control Language="C#" Inherits="top" %>
<div class="top"><a href="/">人才网</a></div>
