/*
 * Shared web helpers: reading values from the login cookie, reading appSettings, showing alert
 * boxes through startup scripts, building the site's disk path and URLs, and binding a DataSet to
 * a drop-down list. The admin, company and user identities are separate keys inside one cookie,
 * not separate cookies. The URL helper here points at the same createhtml folder that the news
 * page generator writes into.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.UI;

namespace publicClass
{
    /// <summary>
    /// 登录 Cookie：pelvitec_rc 的各个值
    /// </summary>
    public class CookieNames
    {
        public const string cookieName = "pelvitec_rc";
        public const string adminCookiname = "adminid";
        public const string qiyeCookiname = "qiyeid";
        public const string userCookiename = "userid";
    }

    public class CookieCmd
    {
        public static string getCookieValue(string key)
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies[CookieNames.cookieName];
            // Returns null when the cookie is absent or when it lacks the key.
            return cookie == null ? null : cookie.Values[key];
        }
    }

    public class configCmd
    {
        public static string getConfigString(string key)
        {
            // A missing key gives null.
            return ConfigurationManager.AppSettings[key];
        }
    }

    /// <summary>
    /// 页面提示
    /// </summary>
    public class MessageTint
    {
        public static void Show(Page page, string msg)
        {
            // msg is also the script key, so the same message registered twice in one request
            // shows only once.
            page.ClientScript.RegisterStartupScript(typeof(Page), msg, "<script>alert('" + msg + "');</script>");
        }

        public static void ShowAndClose(Page page, string msg, string value)
        {
            // Setting returnValue hands value back to the page that opened this window as a modal
            // dialog, before the window closes.
            page.ClientScript.RegisterStartupScript(typeof(Page), msg, "<script>alert('" + msg + "');window.returnValue='" + value + "';window.close();</script>");
        }
    }

    public class Fuzhu
    {
        public const string type_gongsi = "gongsi";

        /// <summary>
        /// 站点在磁盘上的目录
        /// </summary>
        public static string getAppBaseUrl()
        {
            return HttpRuntime.AppDomainAppPath;
        }

        /// <summary>
        /// 站点网址，如 http://127.0.0.1:8080/
        /// </summary>
        public static string getYuming()
        {
            HttpRequest request = HttpContext.Current.Request;
            return request.Url.GetLeftPart(UriPartial.Authority) + request.ApplicationPath.TrimEnd('/') + "/";
        }

        public static string getCreateHtmlUrlbyWeb(string id, string type)
        {
            // id "5" and type "zixun" give {site}/createhtml/zixun_5.htm.
            return getYuming() + "createhtml/" + type + "_" + id + ".htm";
        }
    }
}

namespace publicClass.WebControls_kz
{
    public class DropDownList_kz
    {
        public static void dataBing(System.Web.UI.WebControls.DropDownList list, DataSet ds, string textField, string valueField)
        {
            // Only the first table of the DataSet is bound.
            list.DataSource = ds.Tables[0];
            list.DataTextField = textField;
            list.DataValueField = valueField;
            list.DataBind();
        }
    }
}
