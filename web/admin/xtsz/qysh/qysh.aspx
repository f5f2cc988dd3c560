<%@ Page Language="C#" Inherits="admin_xtsz_qysh_qysh" %>
<html>
<head id="Head1" runat="server"><title>企业审核设置</title></head>
<body>
<form id="form1" runat="server">
新注册企业 <asp:DropDownList ID="ctlShenhe" runat="server">
<asp:ListItem Value="0">无需审核</asp:ListItem>
<asp:ListItem Value="1">需要审核</asp:ListItem>
</asp:DropDownList>
<asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
</form>
</body>
</html>
