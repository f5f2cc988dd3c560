/*
 * Page base class for user pages. During OnInit it parses the user cookie value as an integer and
 * sends the browser to index.aspx if parsing fails.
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
/// userBasePage 的摘要说明
/// </summary>
public class userBasePage :System.Web.UI.Page
{
	/// <summary>
	/// Stays -1 unless the cookie value parses.
	/// </summary>
	public int userId = -1;
	public userBasePage()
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
			userId = int.Parse(CookieCmd.getCookieValue(CookieNames.userCookiename));
		}
		catch (Exception)
		{
			Response.Redirect("index.aspx");
		}

	}
}
