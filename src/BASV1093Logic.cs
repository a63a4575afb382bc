/*
 * Drives a search-and-edit master screen. initCustom copies the session login name into a field,
 * writes a fixed code into mst_kbn and then calls setInput. beginSelect enables grid add mode.
 * updateBeforeCustom runs updateDelFlg once for each hidden grdList row that is not the new-row
 * placeholder.
 */
using System.Windows.Forms;

namespace torrelio
{
    //============================================
    // 画面名  ：  単位マスター                                              
    // 画面ID  :  BASV1093
    // 作成日  :  2020/01/26
    //--------------------------------------------
    // 更新日  :  2020/04/09                         
    //============================================
    public class BASV1093Logic : SearchStdLogic
    {
        protected BASV1093 saveForm = null;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_thisForm">実行中のフォーム</param>
        public BASV1093Logic(BaseSearchForm _thisForm)
            : base(_thisForm) {}

        /// <summary>
        /// カスタム初期表示検索
        /// </summary>
        protected override void initCustom()
        {
            //変数値のセット
            setFieldString("login_name", getSessionString("login_name"));
            // mst_kbn is written before setInput is called.
            setFieldString("mst_kbn", "56");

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
            // id_user comes from the session login_id and is set once, ahead of all per-row script
            // calls.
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
                        // Visible rows are skipped, so only hidden rows that are not the
                        // placeholder reach updateDelFlg.
                        continue;
                    }

                    // A null cell value becomes an empty string before sqlString wraps it and it
                    // is stored as han_cd.
                    string hanCd = row.Cells["han_cd"].Value == null ? "" : row.Cells["han_cd"].Value.ToString();
                    setSessionLocalString("han_cd", sqlString(hanCd));

                    // han_cd is replaced on each pass, so each call works on the current row's
                    // code.
                    selectScript("updateDelFlg");
                }
            }
            // The result is true on every path that gets this far.
            return true;
        }

    }
}
