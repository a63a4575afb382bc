/*
 * Looks up the name of a code in mst_hanyo, ignoring rows whose del_flg is not '0'. Returns ""
 * when nothing matches.
 */
using System.Collections;

namespace torrelio
{
    public class CodeUtil
    {
        /// <summary>
        /// 汎用マスタでの、その区分・コードの名称を返します。無い時は "" です。
        /// </summary>
        public static string getName(string kbn, string code)
        {
            ArrayList rows = DbUtil.select(
                "SELECT han_name FROM mst_hanyo WHERE mst_kbn = :kbn AND han_cd = :code AND del_flg = '0'",
                null, name => name == "kbn" ? kbn : code);
            return rows.Count > 0 ? DbUtil.getDbStringNoTrim(((Hashtable)rows[0])["han_name"]) : "";
        }
    }
}
