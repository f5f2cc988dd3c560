/*
 * Adds business operations beyond generic reads and writes: lookup lists, counts and bulk updates
 * run as raw SQL through the static DbHelperSQLite with @p0-style parameters, a static page
 * generator for news items, a cached read of site info, and a batch mailer for queued group
 * emails. These classes share names with the BLL ones but sit in their own namespace; only rc_qiye
 * extends its BLL counterpart and so also gets Add, Update and GetModel. The mailer takes its
 * subjects and bodies from the rc_eml_site row with id 1, so that row must exist before Send runs.
 */
using System;
using System.Data;
using System.IO;
using System.Net.Mail;
using System.Web;
using clbPelvitec_rc.DAL;
using publicClass;

namespace clbPelvitec_rc.BLL_kz
{
    public class rc_zixun_lx
    {
        public DataSet GetAllList()
        {
            return DbHelperSQLite.Query("select id,name from rc_zixun_lx order by id");
        }
    }

    public class rc_zixun
    {
        /// <summary>
        /// 生成资讯静态页 createhtml/zixun_id.htm
        /// </summary>
        public static void createUserHtml(int id)
        {
            // The id must exist: GetModel gives null otherwise, and reading title on the next line
            // then throws NullReferenceException.
            Model.rc_zixun model = new BLL.rc_zixun().GetModel(id);
            string title = HttpUtility.HtmlEncode(model.title);
            // The path is the site's disk folder plus createhtml/zixun_{id}.htm, so id 5 writes
            // createhtml/zixun_5.htm, the same file Fuzhu.getCreateHtmlUrlbyWeb("5", "zixun")
            // points to. An existing file is overwritten, and the createhtml folder must already
            // exist or WriteAllText throws. Author and date are encoded, but neirong goes in
            // as-is, so its stored HTML renders as markup.
            File.WriteAllText(Fuzhu.getAppBaseUrl() + "createhtml/zixun_" + id + ".htm",
                "<html><head><meta charset=\"utf-8\" /><title>" + title + "</title></head><body><h1>" + title + "</h1><p>"
                + HttpUtility.HtmlEncode(model.zuozhe + " " + model.fabu_date) + "</p>" + model.neirong + "</body></html>");
        }
    }

    public class rc_siteinfo
    {
        public Model.rc_siteinfo getModel_Cache()
        {
            // The as cast gives null both when the key is absent and when it holds another type,
            // and either case reloads from the database.
            Model.rc_siteinfo model = HttpRuntime.Cache["rc_siteinfo"] as Model.rc_siteinfo;
            if (model == null)
            {
                model = new DbHelperSQLite<Model.rc_siteinfo>().GetModel(1);
                // The entry has no expiry, so later edits to row 1 are not seen until the cache
                // drops it or the application restarts. If row 1 is missing, model is null, and
                // Cache.Insert throws ArgumentNullException.
                HttpRuntime.Cache.Insert("rc_siteinfo", model);
            }
            return model;
        }
    }

    public class rc_qiye : BLL.rc_qiye
    {
        /// <summary>
        /// 投递到该企业的求职数
        /// </summary>
        public int getQiuzhixxNum(string qiyeId)
        {
            // A count query always returns exactly one row. SQLite returns the count as a 64-bit
            // integer, which Convert narrows to int.
            return Convert.ToInt32(DbHelperSQLite.Query("select count(*) from rc_qiuzhi where qiye_id=@p0", qiyeId).Tables[0].Rows[0][0]);
        }

        public int getZhiweiNum(string qiyeId)
        {
            return Convert.ToInt32(DbHelperSQLite.Query("select count(*) from rc_zhiwei where qiye_id=@p0", qiyeId).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// VIP 到期的企业回到普通会员
        /// </summary>
        public void delGuoqiVip()
        {
            // Dates compare as SQLite text in 'YYYY-MM-DD HH:MM:SS' form against local time. Rows
            // already reset have a NULL daoqi_date, which matches no comparison, so each call
            // touches only newly expired companies.
            DbHelperSQLite.ExecuteSql("update rc_qiye set taocanname='普通会员',daoqi_date=null where daoqi_date<datetime('now','localtime')");
        }
    }

    public class rc_qiuzhi
    {
        /// <summary>
        /// 投递到该企业的求职，最新的在前，最多 top 条
        /// </summary>
        public DataSet getList(string qiyeId, string top)
        {
            // int.Parse throws on a non-numeric or null top. top "10" returns the ten newest rows,
            // and a negative value means no limit in SQLite.
            return DbHelperSQLite.Query("select * from rc_qiuzhi where qiye_id=@p0 order by fabu_date desc limit @p1", qiyeId, int.Parse(top));
        }
    }

    public class rc_zhiwei : DbHelperSQLite<Model.rc_zhiwei>
    {
        /// <summary>
        /// 刷新该企业全部职位的发布时间
        /// </summary>
        public void UpdateDate(string qiyeId)
        {
            // Every job of the company gets the same local timestamp, because the whole update is
            // one statement.
            DbHelperSQLite.ExecuteSql("update rc_zhiwei set fabu_date=datetime('now','localtime') where qiye_id=@p0", qiyeId);
        }
    }

    public class rc_eml_job
    {
        /// <summary>
        /// 发送未发的群发邮件：lx 为 gr 用个人模板，否则用企业模板，发后 fasong=1
        /// </summary>
        public void Send()
        {
            Model.rc_eml_site site = new BLL.rc_eml_site().GetModel(1);
            // The parameterless SmtpClient takes its host and port from the configuration's mail
            // settings. No From is set on the messages either, so the sender must also come from
            // that configuration.
            SmtpClient smtp = new SmtpClient();
            foreach (DataRow row in DbHelperSQLite.Query("select id,email,lx from rc_eml_job where fasong=0").Tables[0].Rows)
            {
                // The match is exact and case-sensitive, so any other lx value, including empty,
                // gets the company template.
                bool gr = row["lx"].ToString() == "gr";
                MailMessage mail = new MailMessage();
                // A malformed address makes To.Add throw FormatException, and that stops the whole
                // batch.
                mail.To.Add(row["email"].ToString());
                mail.Subject = gr ? site.gr_title : site.qy_title;
                mail.Body = gr ? site.gr_body : site.qy_body;
                mail.IsBodyHtml = true;
                smtp.Send(mail);
                // Each row is marked only after its own Send succeeds. If a send throws, earlier
                // rows stay marked, while this row and the rest keep fasong=0 and are retried on
                // the next call.
                DbHelperSQLite.ExecuteSql("update rc_eml_job set fasong=1 where id=@p0", row["id"]);
            }
        }
    }
}
