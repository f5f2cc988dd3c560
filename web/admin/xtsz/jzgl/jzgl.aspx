<%@ Page Language="C#" Inherits="admin_xtsz_jzgl_jzgl" %>
<html>
<head runat="server"><title>禁止设置</title></head>
<body>
<form id="form1" runat="server">
次数 <asp:TextBox ID="ctlci" runat="server" /><br />
IP <asp:TextBox ID="ctlip" runat="server" /><br />
<asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
</form>
</body>
</html>
