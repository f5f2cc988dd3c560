<%@ Page Language="C#" Inherits="qiye_index" %>
<%@ Register TagPrefix="uc" TagName="top" Src="~/top.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="~/qiye/left.ascx" %>
<%@ Register TagPrefix="uc" TagName="end" Src="~/end.ascx" %>
<html>
<head id="Head1" runat="server"><title>企业首页</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="Top1" runat="server" />
<uc:left ID="Qiye_left1" runat="server" />
会员类型：<asp:Label ID="ctlleixing" runat="server" /><br />
已发布职位：<asp:Label ID="ctlyifabuzw" runat="server" />
<asp:Button ID="btnUpdate" runat="server" Text="刷新职位" OnClick="btnUpdate_Click" /><br />
收到求职：<asp:Label ID="ctlqiuzhixx" runat="server" /><br />
联系电话：<asp:Label ID="ctllianxifs" runat="server" /><br />
<a id="chakanA" runat="server" target="_blank">查看公司页面</a>
<ul><%= getQiuzhiList() %></ul>
<uc:end ID="End1" runat="server" />
</form>
</body>
</html>
