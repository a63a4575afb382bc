/*
 * Drives a search screen for general-purpose codes and moves its records to and from an .xlsx
 * workbook. Export runs the load_grdList query and writes a date row, a header row, and one
 * text-formatted row per record. Import reads the same layout back from row 3. It runs
 * deleteRecord, inserts each sheet row with insertRecord inside one transaction, then re-runs the
 * search. Before an update, each hidden grid row's code is passed to the updateDelFlg script.
 * Script parameters travel through session-local strings, so each one must be set before the
 * script that reads it runs.
 */
using System;
using System.Collections;
using System.Data.OracleClient;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using ClosedXML.Excel;

namespace torrelio
{
    /// <summary>
    /// BASV1090Logic の概要の説明です。
    /// </summary>
    public class BASV1090Logic : SearchStdLogic
    {
        /// <summary>
        /// Reader shared by openFile and closeFile; closeFile sets it back to null after a
        /// successful close.
        /// </summary>
        private StreamReader clsFile;
        public BASV1090Logic(BaseSearchForm _thisForm) : base(_thisForm){
        }

        protected override void initCustom()
        {
            // Shows the logged-in user's name from the session in the login_name field.
            setFieldString("login_name", getSessionString("login_name"));

            // I/Pファイル作成ボタンの表示設定
            setFieldVisible("btnSF02", "1".Equals(CodeUtil.getName("99", "imp-v1090")));
            // Each button is shown only when its code lookup returns exactly "1"; any other result
            // hides it.
            setFieldVisible("btnSF08", "1".Equals(CodeUtil.getName("99", "exp-v1090")));
        }

        protected override void beginSearch()
        {
        }

        protected override void beginSelect()
        {
            // Switches the grid to add mode when selection starts.
            setGridAddMode(true);
        }

        protected override bool updateBeforeCustom()
        {
            // Sets id_user to the logged-in user's id once, before any updateDelFlg call in the
            // loop below.
            setSessionLocalString("id_user", getSessionString("login_id"));

            BaseGrid grd = thisForm.getControl("grdList") as BaseGrid;

            // If there is no grdList control, the method returns true without running any script.
            if (grd != null) {
                foreach (DataGridViewRow row in grd.Rows) {
                    if (row.IsNewRow)
                    {
                        continue;
                    }
                    // Only rows that are neither the blank new-entry row nor visible reach the
                    // script; every visible row is skipped.
                    if (row.Visible)
                    {
                        continue;
                    }
                    // A null cell value becomes an empty code instead of throwing.
                    string han_cd = (row.Cells["han_cd"].Value == null ? "" : row.Cells["han_cd"].Value.ToString());
                    // Passed through sqlString; every script value is bound as a parameter, here as
                    // on the import path.
                    setSessionLocalString("han_cd", sqlString(han_cd));
                    // Runs once per hidden row, with han_cd overwritten each time; two hidden rows
                    // give two calls, each with its own code.
                    selectScript("updateDelFlg");
                }   
            }
            // Always lets the update proceed; exceptions from the script calls are not caught
            // here.
            return true;
        }

        #region Grid Export
        #region Get Export Filename
        /// <summary>
        /// Returns the chosen path, or an empty string when the dialog is cancelled; export treats
        /// that empty result as nothing to do.
        /// </summary>
        private string getExportFilename(string sTitle)
        {
            string sFilename = "";
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "エクセル形式(*.xlsx)|*.xlsx|すべてのファイル(*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.Title = sTitle;
            dlg.RestoreDirectory = true;
            // OverwritePrompt makes the dialog confirm replacing an existing file, so doExport can
            // save over it without asking again.
            dlg.OverwritePrompt = true;
            dlg.CheckPathExists = true;

            if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return sFilename;
            }
            sFilename = dlg.FileName;

            return sFilename;
        }
        #endregion
        #region Start Export
        /// <summary>
        /// Grid Export
        /// </summary>
        public void export()
        {
            string sFilename = getExportFilename("作成するファイルを指定してください");
            if ("".Equals(sFilename))
            {
                return;
            }
            doExport(sFilename);
        }
        #endregion
        #region ClosedXML ExcelWorksheet
        private void setCellValue(IXLWorksheet oSheet, int rowNo, int colNo, object oValue, bool comma)
        {
            if (comma)
            {
                // Applies the thousands-separator format before the value is written, so a number
                // such as 1234 shows as 1,234.
                oSheet.Cell(rowNo, colNo).Style.NumberFormat.Format = "#,##0";
            }
            setCellValue(oSheet, rowNo, colNo, oValue);
        }

        private void setCellValue(IXLWorksheet oSheet, int rowNo, int colNo, object oValue)
        {
            oSheet.Cell(rowNo, colNo).Value = oValue;
        }

        private void setCellString(IXLWorksheet oSheet, int rowNo, int colNo, object oValue)
        {
            // Sets the text format "@" before the value is written, so codes such as 007 stay text
            // in Excel instead of becoming numbers.
            oSheet.Cell(rowNo, colNo).Style.NumberFormat.Format = "@";
            setCellValue(oSheet, rowNo, colNo, oValue);
        }
        #endregion
        #region Grid Export
        /// <summary>
        /// Grid Export
        /// </summary>
        private bool doExport(string outputFilename)
        {
            // ClosedXML Excel workbook and worksheet
            bool bRet = false;
            XLWorkbook book = null;
            IXLWorksheet sheet = null;

            try
            {
                book = new XLWorkbook();
                sheet = book.Worksheets.Add("Sheet1");

                // データ取得
                setInput();
                prepareSearch();

                // Re-runs load_grdList after setInput and prepareSearch instead of reading the
                // grid, so the file reflects the query result at export time.
                ArrayList mList = selectScriptList("load_grdList");
                // An empty result shows a message and returns false, and no file is written.
                if (mList.Count < 1)
                {
                    MessageUtil.showMessage("HMSVCOMN_05");
                    return false;
                }

                // Excel
                int rowno = 1;

                // システム日時
                setCellValue(sheet, rowno, 1, DateTime.Now.ToString("yyyy/MM/dd"));

                // 見出し
                rowno++;
                setCellValue(sheet, rowno, 1, "No");
                setCellValue(sheet, rowno, 2, "汎用コード");
                setCellValue(sheet, rowno, 3, "汎用名称");
                setCellValue(sheet, rowno, 4, "項目１");
                setCellValue(sheet, rowno, 5, "項目２");
                setCellValue(sheet, rowno, 6, "項目３");
                setCellValue(sheet, rowno, 7, "項目４");
                setCellValue(sheet, rowno, 8, "項目５");
                setCellValue(sheet, rowno, 9, "項目６");
                setCellValue(sheet, rowno, 10, "項目７");
                setCellValue(sheet, rowno, 11, "項目８");
                setCellValue(sheet, rowno, 12, "項目９");
                setCellValue(sheet, rowno, 13, "並び順");

                rowno++;

                // データ
                foreach (Hashtable ht in mList)
                {
                    // Layout: row 1 holds the date, row 2 the headers, and data starts at row 3 in
                    // columns 1–13 (A–M); doImport reads back from row 3, columns 2–13. Every
                    // column, including row_no and sort_key, is written as text.
                    setCellString(sheet, rowno, 1, DbUtil.getDbStringNoTrim(ht["row_no"]));
                    setCellString(sheet, rowno, 2, DbUtil.getDbStringNoTrim(ht["han_cd"]));
                    setCellString(sheet, rowno, 3, DbUtil.getDbStringNoTrim(ht["han_name"]));
                    setCellString(sheet, rowno, 4, DbUtil.getDbStringNoTrim(ht["koumoku1"]));
                    setCellString(sheet, rowno, 5, DbUtil.getDbStringNoTrim(ht["koumoku2"]));
                    setCellString(sheet, rowno, 6, DbUtil.getDbStringNoTrim(ht["koumoku3"]));
                    setCellString(sheet, rowno, 7, DbUtil.getDbStringNoTrim(ht["koumoku4"]));
                    setCellString(sheet, rowno, 8, DbUtil.getDbStringNoTrim(ht["koumoku5"]));
                    setCellString(sheet, rowno, 9, DbUtil.getDbStringNoTrim(ht["koumoku6"]));
                    setCellString(sheet, rowno, 10, DbUtil.getDbStringNoTrim(ht["koumoku7"]));
                    setCellString(sheet, rowno, 11, DbUtil.getDbStringNoTrim(ht["koumoku8"]));
                    setCellString(sheet, rowno, 12, DbUtil.getDbStringNoTrim(ht["koumoku9"]));
                    setCellString(sheet, rowno, 13, DbUtil.getDbStringNoTrim(ht["sort_key"]));
                    rowno++;
                }

                // 見出し行に上下左右の罫線を設定
                sheet.Range("A2:M2").Style.Border.SetTopBorder(XLBorderStyleValues.Thin);
                sheet.Range("A2:M2").Style.Border.SetBottomBorder(XLBorderStyleValues.Thin);
                sheet.Range("A2:M2").Style.Border.SetLeftBorder(XLBorderStyleValues.Thin);
                sheet.Range("A2:M2").Style.Border.SetRightBorder(XLBorderStyleValues.Thin);

                // column幅を自動設定
                sheet.ColumnsUsed().AdjustToContents();

                // path: パスを含むファイル名
                book.SaveAs(outputFilename);

                // bRet becomes true only after SaveAs succeeds; a save failure is rethrown from
                // the catch.
                bRet = true;
                MessageUtil.showMessage("HMSVCOMN_12");
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (sheet != null)
                {
                    sheet = null;
                }
                if (book != null)
                {
                    book = null;
                }
            }
            return bRet;
        }
        #endregion
        #endregion

        #region Grid Import
        #region Get Impot Filename
        /// <summary>
        /// Returns the selected path, or an empty string when the dialog is cancelled.
        /// </summary>
        private string getOpenFileDialog()
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Filter = "エクセルファイル|*.xlsx|全てのファイル(*.*)|*.*";
            dlg.Title = "ファイルを選択してください。";

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return dlg.FileName;
            }
            return "";
        }
        #endregion
        #region Start Import
        public void import()
        {
            // A master category must be chosen first, because every imported row is stored under
            // it as mst_kbn.
            if (string.IsNullOrEmpty(getFieldString("mst_kbn"))) {
                MessageUtil.showMessage("HMSVCOMN_03", "マスタ区分");
                return;
            }
            string filename = getOpenFileDialog();
            if (string.IsNullOrEmpty(filename))
            {
                return;
            }
            // Delete and inserts run in one transaction. Any exception, from reading the file or
            // from a script, rolls everything back and is rethrown, so the earlier records survive
            // a failed import.
            try
            {
                // トランザクション開始
                beginTran();
                // ファイルの読み込み及び取り込み
                doImport(filename);
                // 正常処理終了する場合は、コミット
                commitTran();
            }
            catch (Exception e)
            {
                // 異常の場合、ロールバックする
                rollbackTran();
                throw e;
            }
            finally
            {
                //マウスカーソル
                cursorNormal(thisForm);
            }
            // Reached only after a commit; an exception skips this success message.
            MessageUtil.showMessage("HMSVCOMN_01");
        }
        #endregion
        #region ClosedXML ExcelWorksheet
        /// <summary>
        /// Returns the cell value's string form, or an empty string when the value is null; numeric
        /// cells come back as their ToString text.
        /// </summary>
        private string getCellString(IXLWorksheet oSheet, int rowNo, int colNo)
        {
            string rowVal = "";
            var cell = oSheet.Cell(rowNo, colNo);
            object oVal = cell.Value;
            if (oVal != null)
            {
                rowVal = oVal.ToString();
            }
            return rowVal;
        }
        #endregion
        #region Grid Import
        /// <summary>
        /// 汎用コードリスト1のExcelファイルを取り込む
        /// </summary>
        /// <param name="sFilename">入力ファイル名</param>
        private void doImport(string sFilename)
        {
            FileStream fs = null;
            XLWorkbook book = null;
            IXLWorksheet sheet = null;

            // 指定されたファイルを開く
            fs = new FileStream(sFilename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            book = new XLWorkbook(fs, XLEventTracking.Disabled);
            sheet = book.Worksheet(1);

            // 指定ファイルのカラム
            int 汎用コード = 2;
            int 汎用名称 = 3;
            int 項目1 = 4;
            int 項目2 = 5;
            int 項目3 = 6;
            int 項目4 = 7;
            int 項目5 = 8;
            int 項目6 = 9;
            int 項目7 = 10;
            int 項目8 = 11;
            int 項目9 = 12;
            int 並び順 = 13;

            // Data starts at row 3, after the date and header rows that doExport writes.
            int rowNo = 3;
            int count = 1;
            
            rowNo = 3;

            // deleteRecord runs once before any sheet row is read, inside the transaction opened
            // by import, so a later failure undoes the delete too.
            beginTran();
            // 新規登録、更新データの削除
            updateScript("deleteRecord");

            // 指定ファイルを一行ずつ処理
            while (rowNo < 10000)
            {
                // 必須パラメータチェック
                string han_cd = getCellString(sheet, rowNo, 汎用コード);
                // The first row with an empty code ends the import, and rows below it are ignored.
                // The loop also stops after row 9999, so at most 9997 rows (3 to 9999) are read.
                if (string.IsNullOrEmpty(han_cd))
                {
                    break;
                }
                string han_name = getCellString(sheet, rowNo, 汎用名称);
                // A row with a code but no name also ends the import without a message, so later
                // rows are not inserted.
                if (string.IsNullOrEmpty(han_name))
                {
                    break;
                }

                string koumoku1 = getCellString(sheet, rowNo, 項目1);
                string koumoku2 = getCellString(sheet, rowNo, 項目2);
                string koumoku3 = getCellString(sheet, rowNo, 項目3);
                string koumoku4 = getCellString(sheet, rowNo, 項目4);
                string koumoku5 = getCellString(sheet, rowNo, 項目5);
                string koumoku6 = getCellString(sheet, rowNo, 項目6);
                string koumoku7 = getCellString(sheet, rowNo, 項目7);
                string koumoku8 = getCellString(sheet, rowNo, 項目8);
                string koumoku9 = getCellString(sheet, rowNo, 項目9);

                string sort_key = getCellString(sheet, rowNo, 並び順);

                // 取込データ
                setSessionLocalString("mst_kbn", getFieldString("mst_kbn"));
                // mst_kbn comes from the screen, not the sheet, so every row is stored under the
                // chosen category.
                setSessionLocalString("han_cd", han_cd);
                setSessionLocalString("han_name", han_name);
                setSessionLocalString("koumoku1", koumoku1);
                setSessionLocalString("koumoku2", koumoku2);
                setSessionLocalString("koumoku3", koumoku3);
                setSessionLocalString("koumoku4", koumoku4);
                setSessionLocalString("koumoku5", koumoku5);
                setSessionLocalString("koumoku6", koumoku6);
                setSessionLocalString("koumoku7", koumoku7);
                setSessionLocalString("koumoku8", koumoku8);
                setSessionLocalString("koumoku9", koumoku9);
                setSessionLocalString("sort_key", sort_key);
                // insertRecord reads the session-local values set above; each row overwrites them
                // before the next call.
                updateScript("insertRecord");

                count++;
                rowNo++;
            }

            book.Dispose();               
            fs.Close();
            fs.Dispose();

            // Re-runs the search before import commits, still inside the open transaction.
            search();
        }
        #endregion
        #endregion


        #region ファイルを開く・閉じる
        private void openFile(string strFileName,string enc)
        {
            // Opens the shared reader with the named encoding and replaces any reader already held
            // in clsFile.
            clsFile = new StreamReader(strFileName, System.Text.Encoding.GetEncoding(enc));
        }

        private void closeFile()
        {
            if (clsFile != null)
            {
                // Close errors are swallowed; when Close throws, clsFile keeps its reference
                // because the null assignment is skipped.
                try
                {
                    clsFile.Close();
                    clsFile = null;
                }
                catch (Exception) { }
            }
        }
        #endregion

        protected override void registCustom()
        {
            // Registration is handed to the base regist.
            regist();
        }
    }
}
