/*
 * Opens one of the screens basv1090 to basv1093 by id, either as a modal dialog or as the main
 * form of a new message loop. The id is lowercased before matching, so case does not matter.
 * basv1094 and unknown ids open nothing.
 */
using System;

using System.Collections;

using System.Windows.Forms;



namespace torrelio
{

    /// <summary>

    /// 汎用コードリスト１のユーティリティクラスです。

    /// </summary>

    public abstract class BASV1090Util : Object

    {
        static public void showModal(string id,String hin_cd) {
            // The two-argument overload passes an empty extFlg.
            showModal(id, hin_cd, "");
        }

        static public void showAppLoop(string id, string hin_cd, String extFlg)
        {
            BaseSearchForm f = null;
            id = id.ToLower();

            // On this path only basv1093 has SelectMode turned off; the other screens keep their
            // default.
            if ("basv1090".Equals(id))
            {
                f = new BASV1090();
            }
            else if ("basv1091".Equals(id))
            {
                f = new BASV1091();
            }
            else if ("basv1092".Equals(id))
            {
                f = new BASV1092();
            }
            else if ("basv1093".Equals(id))
            {
                f = new BASV1093();
                f.SelectMode = false;
            }
            else if ("basv1094".Equals(id))
            {
            }

            // 画面の無いIDでは何も開かない
            if (f == null)
            {
                return;
            }

            //以下、引数設定

            Hashtable ht = new Hashtable();

            // Hands the code to the form as search_cd through initValues before it runs.
            ht.Add("search_cd", hin_cd);

            f.initValues = ht;

            // AppLoop

            ApplicationContext ctx = new ApplicationContext();

            ctx.MainForm = f;

            // Application.Run blocks until the main form closes, which ends this loop.
            Application.Run(ctx);

        }

        /// <summary>

        /// 検索操作時用

        /// </summary>

        static public void showModal(string id,String hin_cd,String extFlg)
        {
            BaseSearchForm f = null;

            id = id.ToLower();


            if ("basv1090".Equals(id))
            {
                f = new BASV1090();
            }
            else if ("basv1091".Equals(id))
            {
                f = new BASV1091();
            }
            else if ("basv1092".Equals(id))
            {
                f = new BASV1092();
            }
            else if ("basv1093".Equals(id))
            {
                f = new BASV1093();
            }
            else if ("basv1094".Equals(id))
            {
            }

            // 検索が表示する

            if (f != null)
            {
                // Every screen opened here has SelectMode set to false, and ShowDialog blocks the
                // caller until the screen closes.
                f.SelectMode = false;
                f.ShowDialog();
            }
        }

    }

}
