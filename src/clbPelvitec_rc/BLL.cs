/*
 * Declares one empty business class per model type; each inherits the generic SQLite helper's
 * reflection-based reads and writes against the table named after that model.
 */
using clbPelvitec_rc.DAL;

namespace clbPelvitec_rc.BLL
{
    public class rc_zixun : DbHelperSQLite<Model.rc_zixun>
    {
    }

    public class rc_admin : DbHelperSQLite<Model.rc_admin>
    {
    }

    public class rc_qiye : DbHelperSQLite<Model.rc_qiye>
    {
    }

    public class rc_eml_site : DbHelperSQLite<Model.rc_eml_site>
    {
    }

    public class rc_jz : DbHelperSQLite<Model.rc_jz>
    {
    }
}
