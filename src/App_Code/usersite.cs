/*
 * Web service through which a site registers or checks in by name. An unknown name gets a new
 * gl_users record with both dates set to now. A known name is refreshed only when the supplied
 * sitekey equals the stored one. Both paths record the caller's IP address and return the saved
 * model. On a key mismatch it returns null and nothing is written.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using publicClass;
using solveNo_gl.Model;



using System.Web.Services;

/// <summary>
/// usersite 的摘要说明
/// </summary>
[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]

public class usersite : System.Web.Services.WebService
{
    public usersite()
    {
    }

    [WebMethod]
    public gl_users zhucesite(string sitename, string cxname, string cxbanben, string sitekey)
    {
        string ip = System.Web.HttpContext.Current.Request.UserHostAddress;

        gl_users model = new gl_users();
        solveNo_gl.BLL.gl_users bll = new solveNo_gl.BLL.gl_users();
        // init supplies defaults for new records; the update branch replaces this model with the
        // stored one.
        model = solveNo_gl.BLL_kz.gl_users.init(model);

        // -1 selects the insert branch; any other value is used as the record id for GetModel.
        int tempi = solveNo_gl.BLL_kz.gl_users.CheckSite(sitename);
        if (tempi == -1)
        {
            model.id = bll.GetMaxId();
            model.sitename = sitename;
            model.cx_name = cxname;
            model.cx_banben = cxbanben;
            model.kaitong_date = DateTime.Now;
            model.zuixin_date = DateTime.Now;
            model.sitekey = sitekey;
            model.ip = ip;


            bll.Add(model);
        }
        else
        {
            model = bll.GetModel(tempi);
            if (model.sitekey != sitekey)
            {
                return null;
            }

            model.zuixin_date = DateTime.Now;
            // This writes back the value that just matched, so only zuixin_date and ip actually
            // change.
            model.sitekey = sitekey;
            model.ip = ip;
            bll.Update(model);
        }
        return model;
    }





}
