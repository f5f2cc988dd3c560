<%@ Control Language="C#" Inherits="qiye_left" %>
<ul class="left">
<li><a href="index.aspx">企业首页</a></li>
<li><a href="youxiangzj.aspx">证件上传</a></li>
</ul>
