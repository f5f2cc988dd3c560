/*
 * Keeps a registry of sites in the gl_users table and registers this site with a remote service.
 * The model maps onto the generic SQLite helper by name. The BLL class posts this site's
 * configured name, program name, version and key as a form to a configured URL. The BLL_kz helpers
 * give null strings and unset dates their defaults before saving, and look up a site's id by name.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Net;
using clbPelvitec_rc.DAL;
using publicClass;

namespace solveNo_gl.Model
{
    /// <summary>
    /// 已登记的站点
    /// </summary>
    public class gl_users
    {
        public int id { get; set; }
        public string sitename { get; set; }
        public string cx_name { get; set; }
        public string cx_banben { get; set; }
        public DateTime kaitong_date { get; set; }
        public DateTime zuixin_date { get; set; }
        public string sitekey { get; set; }
        public string ip { get; set; }
    }
}

namespace solveNo_gl.BLL
{
    public class gl_users : DbHelperSQLite<Model.gl_users>
    {
        /// <summary>
        /// 向 appSettings zhuceurl 的 usersite 服务登记本站
        /// </summary>
        public void zhucesite()
        {
            NameValueCollection values = new NameValueCollection();
            values["sitename"] = configCmd.getConfigString("sitename");
            values["cxname"] = configCmd.getConfigString("cxname");
            values["cxbanben"] = configCmd.getConfigString("cxbanben");
            values["sitekey"] = configCmd.getConfigString("sitekey");
            new WebClient().UploadValues(configCmd.getConfigString("zhuceurl") + "/zhucesite", values);
        }
    }
}

namespace solveNo_gl.BLL_kz
{
    public class gl_users
    {
        /// <summary>
        /// Changes the instance passed in and returns that same instance.
        /// </summary>
        public static Model.gl_users init(Model.gl_users model)
        {
            model.sitename = model.sitename ?? "";
            model.cx_name = model.cx_name ?? "";
            model.cx_banben = model.cx_banben ?? "";
            model.sitekey = model.sitekey ?? "";
            model.ip = model.ip ?? "";
            // DateTime.MinValue is the default of an unset DateTime, so only dates that were never
            // assigned become today at midnight.
            if (model.kaitong_date == DateTime.MinValue) model.kaitong_date = DateTime.Today;
            if (model.zuixin_date == DateTime.MinValue) model.zuixin_date = DateTime.Today;
            return model;
        }

        /// <summary>
        /// 该站点的 id，未登记为 -1
        /// </summary>
        public static int CheckSite(string sitename)
        {
            DataTable dt = DbHelperSQLite.Query("select id from gl_users where sitename=@p0", sitename).Tables[0];
            // If several rows share the name, the first row returned is used.
            return dt.Rows.Count == 0 ? -1 : Convert.ToInt32(dt.Rows[0][0]);
        }
    }
}
