/*
 * Plain data classes for the reflection-based DbHelperSQLite<T>: class names are table names and
 * property names are column names. Each class has an int id, which that helper's GetModel and
 * Update key rows by. Only a nullable property such as daoqi_date can show a database NULL after a
 * read; a NULL read into any other property leaves that property at its default.
 */
using System;

namespace clbPelvitec_rc.Model
{
    /// <summary>资讯</summary>
    public class rc_zixun
    {
        public int id { get; set; }
        public int zixun_lx_id { get; set; }
        public string zixun_lx_name { get; set; }
        public string title { get; set; }
        public DateTime fabu_date { get; set; }
        public string zuozhe { get; set; }
        public string neirong { get; set; }
        public int pr { get; set; }
    }

    public class rc_admin
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    /// <summary>站点信息，dianhua 为逗号分隔的电话</summary>
    public class rc_siteinfo
    {
        public int id { get; set; }
        public string dianhua { get; set; }
    }

    /// <summary>企业，daoqi_date 为 VIP 套餐到期日</summary>
    public class rc_qiye
    {
        public int id { get; set; }
        public string name { get; set; }
        public string taocanname { get; set; }
        public int shenhe { get; set; }
        public string zhizhaozp { get; set; }
        /// <summary>
        /// rc_qiye.delGuoqiVip sets this back to null when it moves a lapsed company to the
        /// ordinary plan.
        /// </summary>
        public DateTime? daoqi_date { get; set; }
    }

    public class rc_zhiwei
    {
        public int id { get; set; }
        public int qiye_id { get; set; }
        public string name { get; set; }
        public DateTime fabu_date { get; set; }
    }

    /// <summary>邮件群发模板：gr 个人，qy 企业</summary>
    public class rc_eml_site
    {
        public int id { get; set; }
        /// <summary>
        /// rc_eml_job.Send uses the gr pair only for jobs whose lx is exactly "gr" and the qy pair
        /// for every other job; both bodies are sent as HTML.
        /// </summary>
        public string gr_title { get; set; }
        public string gr_body { get; set; }
        public string qy_title { get; set; }
        public string qy_body { get; set; }
    }

    public class rc_jz
    {
        public int id { get; set; }
        public int ci { get; set; }
        public string ip { get; set; }
    }
}
