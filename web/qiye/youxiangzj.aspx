<%@ Page Language="C#" Inherits="qiye_youxiangzj" %>
<%@ Register TagPrefix="uc" TagName="top" Src="~/top.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="~/qiye/left.ascx" %>
<%@ Register TagPrefix="uc" TagName="end" Src="~/end.ascx" %>
<html>
<head id="Head1" runat="server"><title>证件上传</title></head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<uc:top ID="Top1" runat="server" />
<uc:left ID="Qiye_left1" runat="server" />
审核状态：<asp:DropDownList ID="txtshenhe" runat="server">
<asp:ListItem Value="0">未审核</asp:ListItem>
<asp:ListItem Value="1">已审核</asp:ListItem>
</asp:DropDownList><br />
<asp:FileUpload ID="fulogo" runat="server" />
<asp:Button ID="Button4" runat="server" Text="上传" OnClick="Button4_Click" />
<div id="ctlimg" runat="server"></div>
<uc:end ID="End1" runat="server" />
</form>
</body>
</html>
