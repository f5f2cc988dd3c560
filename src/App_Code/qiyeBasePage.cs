/*
 * Page base class for qiye pages. During OnInit it parses the qiye cookie value as an integer and
 * redirects to qiye_login.aspx if parsing fails.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using publicClass;

/// <summary>
/// qiyeBasePage 的摘要说明
/// </summary>
public class qiyeBasePage :System.Web.UI.Page
{
	/// <summary>
	/// Stays -1 unless the cookie value parses.
	/// </summary>
	public int userId = -1;
	public qiyeBasePage()
	{
	}
	protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        quanxianCheck();
    }




	public void quanxianCheck()
	{
		try
		{
			userId = int.Parse(CookieCmd.getCookieValue(CookieNames.qiyeCookiname));
		}
		catch (Exception)
		{
			// The URL is relative, so it resolves against the requesting page's folder.
			Response.Redirect("qiye_login.aspx");
		}
	}
}
