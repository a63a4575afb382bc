using System;

namespace torrelio
{
    //============================================
    // 画面名  ：  返却納入済みまたは廃却したエコ補償対象商品      
    // 画面ID  :  BASV1092
    // 作成日  :  2008/12/01
    //--------------------------------------------
    // 更新日  :  2008/12/19                         
    //============================================
    public partial class BASV1092 : BaseSearchForm
    {
        /// <summary>
        /// ロジッククラスの初期化
        /// </summary>
        private BASV1092Logic logic;

        /// <summary>
        /// 初期化
        /// </summary>
        public BASV1092()
        {
            // The logic object is created after InitializeComponent, so the grid and fields
            // already exist when this form is passed to it.
            InitializeComponent();

            //ロジック初期化
            logic = new BASV1092Logic(this);
        }

        #region イベント
        //============================================
        // 画面制御
        //============================================
        /// <summary>
        /// 画面表示時にロジックの初期化と検索メソッドを実行します。
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源
        /// </param>
        /// <param name="e">
        /// イベントソース
        /// </param>
        private void BASV1092_Load(object sender, EventArgs e)
        {
            //ここに処理を記述します。

            //初期処理
            try
            {
                // init and search are in separate try blocks. If init fails, the error is reported
                // and the first search still runs.
                logic.init();
            }
            catch (Exception ex)
            {
                // Errors are passed to parseError so they do not escape the Load handler.
                parseError(ex);
            }

            //初期検索
            try
            {
                logic.search();
            }
            catch (Exception ex)
            {
                parseError(ex);
            }
        }

        //============================================
        // ボタン制御
        //============================================
        /// <summary>
        /// [F1 ]登録がクリックされたら登録メソッドを実行します。
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源
        /// </param>
        /// <param name="e">
        /// イベントソース
        /// </param>
        private void btnF01_Click(object sender, EventArgs e)
        {
            //ここに処理を記述します。

            //登録処理
            try
            {
                // Any exception from the save is passed to parseError, the same as in every other
                // handler on this form.
                logic.regist();
            }
            catch (Exception ex)
            {
                parseError(ex);
            }
        }

        /// <summary>
        /// [F3 ]検索がクリックされたらoptionContextMenuStripを任意の場所に表示します。
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源
        /// </param>
        /// <param name="e">
        /// イベントソース
        /// </param>
        private void btnF03_Click(object sender, EventArgs e)
        {
            //ここに処理を記述します。

            //検索イベント
            try
            {
                logic.searchEvent();
            }
            catch (Exception ex)
            {
                parseError(ex);
            }
        }

        /// <summary>
        /// [F12]閉じるがクリックされたら終了します。
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源
        /// </param>
        /// <param name="e">
        /// イベントソース
        /// </param>
        private void btnF12_Click(object sender, EventArgs e)
        {
            //ここに処理を記述します。

            //終了
            try
            {
                // end() is also inside a try block, so an error while closing is shown through
                // parseError.
                logic.end();
            }
            catch (Exception ex)
            {
                parseError(ex);
            }
        }
        #region 任意
        /// <summary>
        /// ポップアップで使用するメソッドの呼出します。
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源
        /// </param>
        /// <param name="e">
        /// イベントソース
        /// </param>
        private void BASV1092_ItemSearch(object sender, ItemSearchEventArgs e)
        {
            //ここに処理を記述します。

            //Itemボタン検索イベント
            try
            {
                // The control id and search id from the event are passed to the logic unchanged.
                logic.searchItem(e.ObjectId, e.SearchId);
            }
            catch (Exception ex)
            {
                parseError(ex);
            }
        }
        #endregion
        #endregion
        #region イベント(グリッド情報)
        /// <summary>
        /// [F4 ]再表示がクリックされたら検索メソッドを実行します。（再表示）
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源
        /// </param>
        /// <param name="e">
        /// イベントソース
        /// </param>
        private void btnF04_Click(object sender, EventArgs e)
        {
            //ここに処理を記述します。

            //再表示
            try
            {
                 // F4 runs the same search as the initial load, so the list is rebuilt from the
                 // database.
                 logic.search();
            }
            catch (Exception ex)
            {
                parseError(ex);
            }
        }

        /// <summary>
        /// [SF5]行追加がクリックされたら行追加メソッドを実行します。
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源
        /// </param>
        /// <param name="e">
        /// イベントソース
        /// </param>
        private void btnSF05_Click(object sender, EventArgs e)
        {
            //ここに処理を記述します。

            //追加行処理
            try
            {
                // One row is added to grdList, with 1 as the second argument.
                logic.insertRow("grdList", 1);
            }
            catch (Exception ex)
            {
                parseError(ex);
            }
        }

        /// <summary>
        /// [SF6]行削除がクリックされたら行残列メソッドを実行します。
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源
        /// </param>
        /// <param name="e">
        /// イベントソース
        /// </param>
        private void btnSF06_Click(object sender, EventArgs e)
        {
            //ここに処理を記述します。

            //行削除
            try
            {
                // Rows removed here are not deleted right away. On save, each hidden row has
                // updateDelFlg run for its han_cd.
                logic.deleteSelectedRow("grdList");
            }
            catch (Exception ex)
            {
                parseError(ex);
            }
        }

        #region 任意
        /// <summary>
        /// KeyValidatedにインストールされているメソッドを呼出します。
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源
        /// </param>
        /// <param name="e">
        /// イベントソース
        /// </param>
        private void BASV1092_KeyValidated(object sender, KeyValidatedEventArgs e)
        {
            //ここに処理を記述します。
            try
            {
                // A validated key reruns the search, so the list follows the new key value.
                logic.search();
            }
            catch (Exception ex)
            {
                parseError(ex);
            }
        }
        #endregion
        #endregion
    }
}
