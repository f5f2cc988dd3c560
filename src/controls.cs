/// <summary>
/// 用户控件 /top.ascx（页头）、/qiye/left.ascx（企业菜单）、/end.ascx（页脚）
/// </summary>
public class top : System.Web.UI.UserControl
{
}

/// <summary>
/// Adds no members to UserControl.
/// </summary>
public class qiye_left : System.Web.UI.UserControl
{
}

/// <summary>
/// Adds no members to UserControl.
/// </summary>
public class end : System.Web.UI.UserControl
{
}
