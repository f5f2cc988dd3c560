<%@ Page Language="C#" Inherits="admin_zxgl_zxgl_Modify" ValidateRequest="false" %>
<%@ Register TagPrefix="DotNetTextBox" Namespace="DotNetTextBox" Assembly="pelvitec_rc" %>
<html>
<head id="Head1" runat="server"><title>修改资讯</title></head>
<body>
<form id="form1" runat="server">
类型 <asp:DropDownList ID="ctlrc_zixun_lx" runat="server" /><br />
标题 <asp:TextBox ID="txttitle" runat="server" /><br />
作者 <asp:TextBox ID="txtzuozhe" runat="server" /><br />
内容 <DotNetTextBox:WebEditor ID="txtneirong" runat="server" /><br />
排序 <asp:TextBox ID="txtpr" runat="server" Text="0" /><br />
<asp:Button ID="btnAdd" runat="server" Text="修改" OnClick="btnAdd_Click" />
<asp:Button ID="btnCancel" runat="server" Text="取消" OnClientClick="window.close();return false;" />
</form>
</body>
</html>
