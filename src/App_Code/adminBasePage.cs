/*
 * Page base class that checks admin sign-in during OnInit, before any derived page code runs: it
 * parses the admin cookie value as an integer and redirects to the admin login page if parsing
 * fails.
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
/// adminBasePage 的摘要说明
/// </summary>
public class adminBasePage :System.Web.UI.Page
{
	/// <summary>
	/// Stays -1 unless the cookie value parses as an integer.
	/// </summary>
	public int adminId = -1;
	public adminBasePage()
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
			adminId = int.Parse(CookieCmd.getCookieValue(CookieNames.adminCookiname));
		}
		catch (Exception)
		{
			Response.Redirect("../../login.aspx");
		}

	}
}
