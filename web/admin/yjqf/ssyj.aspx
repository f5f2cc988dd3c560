<%@ Page Language="C#" Inherits="EmailSettingsPage" %>
<html>
<head runat="server"><title>邮件设置</title></head>
<body>
<form id="form1" runat="server">
个人邮件标题 <asp:TextBox ID="ctlGrTitle" runat="server" /><br />
个人邮件内容 <asp:TextBox ID="ctlGrBody" runat="server" TextMode="MultiLine" /><br />
企业邮件标题 <asp:TextBox ID="ctlQyTitle" runat="server" /><br />
企业邮件内容 <asp:TextBox ID="ctlQyBody" runat="server" TextMode="MultiLine" /><br />
<asp:Button ID="btnEmailsz" runat="server" Text="保存" OnClick="btnEmailsz_Click" />
</form>
</body>
</html>
