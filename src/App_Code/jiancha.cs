/*
 * Web service that returns lists of rc_qiye and rc_zhiwei records. Each lookup first compares the
 * caller's key with the configured sitekey setting and returns null when they differ. Otherwise it
 * passes str unchanged to the business layer's GetModelList. ceshi always returns an empty string.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using publicClass;
using solveNo_gl.BLL_kz;
using solveNo_gl.Model;



using System.Web.Services;
using clbPelvitec_rc.Model;

/// <summary>
/// jiancha 的摘要说明
/// </summary>
[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]

public class jiancha : System.Web.Services.WebService
{
    public jiancha()
    {
    }

    [WebMethod]
    public string ceshi()
    { 
    return "";
    
    }


    [WebMethod]
    public List<rc_qiye> gtqy(string key, string str)
    {
    // The key is compared with exact, case-sensitive string equality, so a null key matches only
    // when the setting is also null.
    if (configCmd.getConfigString("sitekey") !=key)
    {
    return null;
    }


    // Whatever GetModelList does with str decides which records come back.
    return new clbPelvitec_rc.BLL_kz.rc_qiye().GetModelList(str);
    }

    [WebMethod]
    public List<rc_zhiwei> gtzw(string key, string str)
    {
        if (configCmd.getConfigString("sitekey") != key)
        {
            return null;
        }

        return new clbPelvitec_rc.BLL_kz.rc_zhiwei().GetModelList(str);
    }

}
