/*
 * Drives a search-and-edit master screen whose grid layout depends on the user's permissions.
 * initCustom reads three permission checks once, hides or shows grid columns and widens han_name
 * to match, then calls setInput. beginSelect turns on grid add mode. updateBeforeCustom runs
 * updateDelFlg for each hidden grdList row that is not the new-row placeholder, then returns true.
 */
using System.Windows.Forms;

namespace torrelio
{
    //============================================
    // 画面名  ：  ラック用取付位置マスター                                              
    // 画面ID  :  BASV1091
    // 作成日  :  2020/01/26
    //--------------------------------------------
    // 更新日  :  2020/04/09                         
    //============================================
    public class BASV1091Logic : SearchStdLogic
    {
        /// <summary>
        /// These flags are set only in initCustom, only decide which columns it shows, and stay
        /// false until it runs.
        /// </summary>
        private bool ippanFlg = false;   // 標準権限
        private bool mitsuFlg = false;   // 見積権限
        private bool hanbaiFlg = false;   // 販売権限
        protected BASV1091 saveForm = null;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_thisForm">実行中のフォーム</param>
        public BASV1091Logic(BaseSearchForm _thisForm)
            : base(_thisForm) {}

        /// <summary>
        /// カスタム初期表示検索
        /// </summary>
        protected override void initCustom()
        {
            //設定情報
            BaseGrid grdList = (BaseGrid)thisForm.getControl("grdList");

            //コードの汎用区分を注＞留に変更
            setFieldString("mst_kbn", "14");
            // The three checks are independent, so more than one flag can be true, and then both
            // layout blocks below apply.
            ippanFlg = AuthUtil.checkAuth("TAN.IPPAN");
            mitsuFlg = AuthUtil.checkAuth("TAN.MITSU");
            hanbaiFlg = AuthUtil.checkAuth("TAN.HANBAI");

            //見積分類ﾘｽﾄ非表示(他の画面で使用のため特別コード(審査)使用)
            setListColVisible("grdList2", new string[] { "koumoku1" }, false);

            //画面制御
            if (ippanFlg || mitsuFlg)
            {
                //取付用品、取付部品非表示
                setListColVisible("grdList", new string[] { "koumoku8" }, false);
                setListColVisible("grdList", new string[] { "koumoku9" }, false);
                // Widths add up: a user with the standard or estimate right and also the sales
                // right gets han_name widened by 140 plus 230, which is 370 in all.
                grdList.Columns["han_name"].Width += 140;
            }
            if (hanbaiFlg)
            {
                //取付位置部位、取付位置型非表示
                setListColVisible("grdList", new string[] { "koumoku5" }, false);
                setListColVisible("grdList", new string[] { "koumoku6" }, false);
                setListColVisible("grdList2", new string[] { "han_cd" }, false);
                // This undoes the hide on grdList2 done earlier in this method, so it must stay
                // after that call.
                setListColVisible("grdList2", new string[] { "koumoku1" }, true);
                grdList.Columns["han_name"].Width += 230;
                setFieldString("grdLabel2", "見積分類");
            }

            setInput();
        }

        /// <summary>
        /// 独自の前処理(検索前)
        /// </summary>
        protected override void beginSearch()
        {
        }

        /// <summary>
        /// 独自の前処理(選択時)
        /// </summary>
        protected override void beginSelect()
        {
            setGridAddMode(true);
        }

        /// <summary>
        /// 更新時処理
        /// </summary>
        /// <returns></returns>
        protected override bool updateBeforeCustom()
        {
            // id_user is set once, before the loop, so every updateDelFlg call sees the same user.
            setSessionLocalString("id_user", getSessionString("login_id"));

            //グリッド情報取得
            BaseGrid grdList     = thisForm.getControl("grdList") as BaseGrid;

            //先頭行チェック
            if (grdList != null)
            {
                //削除フラグ更新
                foreach (DataGridViewRow row in grdList.Rows)
                {
                    //見えていない時は、存在しない行 or 削除済みのため、次の処理へ
                    if (row.IsNewRow)
                    {
                        continue;
                    }
                    else if (row.Visible)
                    {
                        // Only rows that are neither the new-row placeholder nor visible reach the
                        // script below.
                        continue;
                    }

                    // A null han_cd is passed on as an empty string, so the script still runs for
                    // that row.
                    string hanCd = row.Cells["han_cd"].Value == null ? "" : row.Cells["han_cd"].Value.ToString();
                    setSessionLocalString("han_cd", sqlString(hanCd));

                    // han_cd is overwritten on each pass, so each script call uses the current
                    // row's code.
                    selectScript("updateDelFlg");
                }
            }
            return true;
        }

    }
}
