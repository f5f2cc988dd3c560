<%@ Control Language="C#" Inherits="end" %>
<div class="end">人才网 版权所有</div>
