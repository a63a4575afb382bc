/*
 * Supplies the shared logic behind list-maintenance screens. It builds grid columns from a
 * per-screen XML view, fills grids and saves edited rows by running that view's named SQL scripts,
 * and detects unsaved changes. Script placeholders are resolved by scriptValue from Hashtable
 * fields this object keeps. A screen calls init once, then search, regist, insertRow,
 * deleteSelectedRow and confirmLost as the user acts. regist keeps its transaction in the tran
 * field while updateBeforeCustom runs, so any script that hook runs joins the same transaction.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Npgsql;

namespace torrelio
{
    /// <summary>
    /// 検索・一覧メンテナンス画面のロジックの基底クラスです。
    /// 一覧の列とスクリプトは画面のビュー(views/画面ID.xml)から取ります。
    /// スクリプトの :名前 の値は、登録中の行、検索条件、画面の入力、画面で設定した値、ログイン情報の順に探します。
    /// </summary>
    public class SearchStdLogic
    {
        /// <summary>
        /// Protected so that screen subclasses can reach the form's controls.
        /// </summary>
        protected BaseSearchForm thisForm;
        /// <summary>
        /// Loaded once from views/&lt;form Name&gt;.xml. Its grid, column and script elements are
        /// read again on each call.
        /// </summary>
        private XElement view;
        /// <summary>
        /// Holds every BaseTextBox value by control name; setInput refreshes it.
        /// </summary>
        private Hashtable input = new Hashtable();
        /// <summary>
        /// A snapshot of input taken by prepareSearch. Because scriptValue checks it before input,
        /// it hides any newer input under the same names until the next search.
        /// </summary>
        private Hashtable conditions = new Hashtable();
        /// <summary>
        /// Filled only by setSessionLocalString.
        /// </summary>
        private Hashtable sessionLocal = new Hashtable();
        /// <summary>
        /// Non-null only while regist is saving a row. It then holds that row's cell values by
        /// column name.
        /// </summary>
        private Hashtable registRow;
        /// <summary>
        /// Null when no transaction is open; scripts then run on a fresh connection each time.
        /// </summary>
        private NpgsqlTransaction tran;

        public SearchStdLogic(BaseSearchForm _thisForm)
        {
            thisForm = _thisForm;
            // The form's Name must already be set, and a missing view file throws when the logic
            // object is created.
            view = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "views", thisForm.Name + ".xml"));
        }

        #region 画面ごとの処理
        protected virtual void initCustom() { }

        /// <summary>
        /// beginSearch and beginSelect run inside search after the conditions are captured and
        /// before any grid is loaded.
        /// </summary>
        protected virtual void beginSearch() { }

        protected virtual void beginSelect() { }

        /// <summary>
        /// Returning false makes regist roll back and return without saving, showing a message or
        /// reloading.
        /// </summary>
        protected virtual bool updateBeforeCustom() { return true; }

        protected virtual void registCustom() { }
        #endregion

        #region 初期処理・項目
        /// <summary>
        /// 各一覧の列をビューのとおりに並べ(行の状態の隠し列を含む)、initCustom を呼びます。
        /// </summary>
        public void init()
        {
            foreach (XElement gridView in view.Elements("grid"))
            {
                BaseGrid grid = getGrid(gridView);
                // Clearing first lets init run again without duplicating columns.
                grid.Columns.Clear();
                foreach (XElement columnView in gridView.Elements("column"))
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.Name = (string)columnView.Attribute("name");
                    column.HeaderText = (string)columnView.Attribute("header");
                    // Each column element needs a numeric width attribute; the cast throws
                    // otherwise.
                    column.Width = (int)columnView.Attribute("width");
                    grid.Columns.Add(column);
                }
                // The three state columns go last and hidden. Add(name, header) returns the new
                // column's index, which is used to hide it.
                foreach (string state in new string[] { grid.ChgFlgId, grid.RecFlgId, grid.SeqFlgId })
                {
                    grid.Columns[grid.Columns.Add(state, state)].Visible = false;
                }
            }
            // initCustom runs after every grid has its columns, so it can adjust them.
            initCustom();
        }

        protected string getFieldString(string name)
        {
            // Returns null when the name is not found or names neither a text box nor a label.
            Control field = thisForm.getControl(name);
            if (field is BaseTextBox)
            {
                return ((BaseTextBox)field).Value;
            }
            return field is BaseLabel ? ((BaseLabel)field).Value : null;
        }

        protected void setFieldString(string name, string value)
        {
            // Controls of any other type are left unchanged.
            Control field = thisForm.getControl(name);
            if (field is BaseTextBox)
            {
                ((BaseTextBox)field).Value = value;
            }
            else if (field is BaseLabel)
            {
                ((BaseLabel)field).Value = value;
            }
        }

        protected void setFieldVisible(string name, bool visible)
        {
            Control field = thisForm.getControl(name);
            if (field != null)
            {
                field.Visible = visible;
            }
        }

        protected void setListColVisible(string gridName, string[] columns, bool visible)
        {
            // gridName must name a BaseGrid and every column must exist; an unknown column name
            // gives null and the assignment throws.
            BaseGrid grid = (BaseGrid)thisForm.getControl(gridName);
            foreach (string column in columns)
            {
                grid.Columns[column].Visible = visible;
            }
        }

        protected string getSessionString(string key)
        {
            // Reads the settings directly; nothing is stored per screen.
            return Settings.get(key);
        }

        protected void setSessionLocalString(string key, string value)
        {
            // These values are used only when the row being saved, the conditions and the input
            // have no entry of the same name.
            sessionLocal[key] = value;
        }

        /// <summary>
        /// 画面の入力項目の値を、スクリプトが使えるように取り込みます。
        /// </summary>
        protected void setInput()
        {
            input.Clear();
            addInput(thisForm);
        }

        private void addInput(Control parent)
        {
            // Recurses into every container, so text boxes inside panels are captured too. A later
            // control with a duplicate name overwrites the earlier one.
            foreach (Control field in parent.Controls)
            {
                if (field is BaseTextBox)
                {
                    input[field.Name] = ((BaseTextBox)field).Value;
                }
                addInput(field);
            }
        }

        /// <summary>
        /// 取り込んだ入力を検索条件とします。
        /// </summary>
        protected void prepareSearch()
        {
            // The clone is a separate table, so a later setInput, which clears and refills input,
            // leaves conditions unchanged.
            conditions = (Hashtable)input.Clone();
        }

        protected void cursorNormal(Form form)
        {
            form.Cursor = Cursors.Default;
        }
        #endregion

        #region 検索
        /// <summary>
        /// 入力を検索条件とし、各一覧を load_一覧名 スクリプトの結果で表示し直します。
        /// </summary>
        public void search()
        {
            // The order matters. Input and conditions must exist before the hooks run, and the
            // hooks run before any load script, so values they set with setSessionLocalString are
            // seen by those scripts.
            setInput();
            prepareSearch();
            beginSearch();
            beginSelect();
            foreach (XElement gridView in view.Elements("grid"))
            {
                BaseGrid grid = getGrid(gridView);
                // Each grid is filled from the script whose id is load_ followed by the grid's
                // control name.
                ArrayList rows = selectScriptList("load_" + grid.Name);
                // Columns whose element has a key attribute are locked after loading; with
                // KeyChangeableMode, none are.
                string[] keys = grid.KeyChangeableMode ? new string[0] : gridView.Elements("column")
                    .Where(c => c.Attribute("key") != null).Select(c => (string)c.Attribute("name")).ToArray();
                // Clearing discards all unsaved edits, added rows and hidden deleted rows.
                grid.Rows.Clear();
                foreach (Hashtable values in rows)
                {
                    // Rows.Add() returns the new row's index.
                    DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                    foreach (DataGridViewColumn column in grid.Columns)
                    {
                        // Only result columns whose names match grid columns are copied. Extra
                        // result columns are ignored, and unmatched grid columns stay empty.
                        if (values.ContainsKey(column.Name))
                        {
                            row.Cells[column.Index].Value = values[column.Name];
                        }
                    }
                    // The state cells are written after the data cells. While RecFlgId is still
                    // empty, filling the data does not mark the row changed, and writing the state
                    // cells does not either, because OnCellValueChanged skips state columns. So
                    // ChgFlgId stays empty.
                    row.Cells[grid.SeqFlgId].Value = row.Index + 1;
                    row.Cells[grid.RecFlgId].Value = "0";
                    foreach (string key in keys)
                    {
                        DataGridViewCell cell = row.Cells[key];
                        cell.ReadOnly = true;
                        cell.Style.BackColor = grid.LockBackColor;
                    }
                }
            }
        }

        /// <summary>
        /// 一覧に行を追加できるか(新規行)を設定します。
        /// </summary>
        protected void setGridAddMode(bool mode)
        {
            // Applies to every grid in the view.
            foreach (XElement gridView in view.Elements("grid"))
            {
                getGrid(gridView).AllowUserToAddRows = mode;
            }
        }

        /// <summary>
        /// 項目のコード区分のコードと名称を一覧で示し、選ばれたコードを入力した時と同じように項目に設定します。
        /// </summary>
        public void searchItem(string objectId, string searchId)
        {
            // objectId must name a BaseTextBox, because the cast throws for other controls.
            BaseTextBox field = (BaseTextBox)thisForm.getControl(objectId);
            ListView list = new ListView();
            list.View = View.Details;
            list.FullRowSelect = true;
            list.MultiSelect = false;
            list.Dock = DockStyle.Fill;
            list.Columns.Add("コード", 100);
            list.Columns.Add("名称", 300);
            // The callback returns CodeKbn for any name; the query has only :kbn.
            foreach (Hashtable code in DbUtil.select(
                "SELECT han_cd, han_name FROM mst_hanyo WHERE mst_kbn = :kbn AND del_flg = '0' ORDER BY sort_key, han_cd",
                null, name => field.CodeKbn))
            {
                list.Items.Add(new ListViewItem(new string[] {
                    DbUtil.getDbStringNoTrim(code["han_cd"]), DbUtil.getDbStringNoTrim(code["han_name"]) }));
            }
            using (Form dialog = new Form())
            {
                dialog.Text = "コード検索";
                dialog.Size = new Size(440, 400);
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.Controls.Add(list);
                // Activating an item, by double-click or Enter, sets DialogResult to OK, which
                // closes the modal dialog.
                list.ItemActivate += delegate { dialog.DialogResult = DialogResult.OK; };
                // Closing the dialog any other way leaves the field untouched.
                if (dialog.ShowDialog(thisForm) == DialogResult.OK && list.SelectedItems.Count > 0)
                {
                    // Setting Value does not validate by itself. validateValue is called so the
                    // name is shown and KeyValidated is raised, just as when typing.
                    field.Value = list.SelectedItems[0].Text;
                    field.validateValue();
                }
            }
        }

        /// <summary>
        /// フォーカスのある項目について searchItem を行います。
        /// </summary>
        public void searchEvent()
        {
            BaseTextBox field = thisForm.ActiveControl as BaseTextBox;
            // Does nothing when the active control is not a BaseTextBox.
            if (field != null)
            {
                searchItem(field.Name, field.SearchId);
            }
        }
        #endregion

        #region スクリプト
        /// <summary>
        /// スクリプトを実行し、先頭行を返します。行が無い時は null です。
        /// </summary>
        protected Hashtable selectScript(string id)
        {
            ArrayList rows = selectScriptList(id);
            return rows.Count > 0 ? (Hashtable)rows[0] : null;
        }

        protected ArrayList selectScriptList(string id)
        {
            // Scripts run in the current transaction when one is open, otherwise on a fresh
            // connection each.
            return DbUtil.select(script(id), tran, scriptValue);
        }

        /// <summary>
        /// スクリプトを実行し、処理した行数を返します。
        /// </summary>
        protected int updateScript(string id)
        {
            return DbUtil.update(script(id), tran, scriptValue);
        }

        private string script(string id)
        {
            // Returns null when the view has no script with that id. regist uses this to skip
            // grids that have no save script.
            XElement found = view.Elements("script").FirstOrDefault(s => (string)s.Attribute("id") == id);
            return found == null ? null : found.Value;
        }

        private object scriptValue(string name)
        {
            // Example: after a search with txtCode "A", the user types "B" and a subclass calls
            // setInput. :txtCode still resolves to "A" from conditions until prepareSearch runs
            // again.
            foreach (Hashtable values in new Hashtable[] { registRow, conditions, input, sessionLocal })
            {
                if (values != null && values.ContainsKey(name))
                {
                    return values[name];
                }
            }
            // A name found nowhere else falls back to the settings. An unknown name gives null,
            // which is sent as SQL NULL.
            return Settings.get(name);
        }

        /// <summary>
        /// スクリプトの値はパラメータで渡すので、文字列はそのまま渡します。
        /// </summary>
        protected string sqlString(string s)
        {
            return s;
        }

        /// <summary>
        /// トランザクションを開始します。開始済みの時はそれに加わります。
        /// </summary>
        protected void beginTran()
        {
            // Calling this while a transaction is open reuses it, so helper calls share one
            // commit.
            if (tran == null)
            {
                tran = DbUtil.open().BeginTransaction();
            }
        }

        protected void commitTran()
        {
            // A transaction must be open. The connection is captured first so it can be closed
            // after the commit ends the transaction.
            NpgsqlConnection connection = tran.Connection;
            tran.Commit();
            connection.Close();
            tran = null;
        }

        protected void rollbackTran()
        {
            // Does nothing when no transaction is open, so both the hook-abort path and the error
            // path in regist can call it.
            if (tran != null)
            {
                NpgsqlConnection connection = tran.Connection;
                tran.Rollback();
                connection.Close();
                tran = null;
            }
        }
        #endregion

        #region 行の追加・削除・登録
        /// <summary>
        /// 空の行を count 行追加し、先頭の追加行にカーソルを置いて、そこから入力できるようにします。
        /// </summary>
        public void insertRow(string gridName, int count)
        {
            BaseGrid grid = (BaseGrid)thisForm.getControl(gridName);
            // Rows.Add(count) returns the index of the last row added, so first = last - count +
            // 1. Example: with 3 rows, adding 2 returns 4, so first is 3. count must be positive.
            int first = grid.Rows.Add(count) - count + 1;
            // The current cell goes to the first visible column, because the hidden state columns
            // cannot hold it.
            grid.CurrentCell = grid.Rows[first].Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index];
            grid.Focus();
        }

        /// <summary>
        /// 選択した行を削除します。読み込んだ行は隠し、登録時に削除済みにします。追加した行は一覧から除きます。
        /// </summary>
        public void deleteSelectedRow(string gridName)
        {
            BaseGrid grid = (BaseGrid)thisForm.getControl(gridName);
            // Rows are collected from the selected cells, deduplicated and copied to a list before
            // any change, so removing rows does not disturb the enumeration.
            foreach (DataGridViewRow row in grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.OwningRow).Distinct().ToList())
            {
                // The new-row placeholder cannot be deleted.
                if (row.IsNewRow)
                {
                    continue;
                }
                if ("0".Equals(row.Cells[grid.RecFlgId].Value))
                {
                    // Loaded rows are hidden rather than removed, and confirmLost treats a hidden
                    // row as an unsaved deletion.
                    row.Visible = false;
                }
                else
                {
                    // A row never loaded from the database is removed outright.
                    grid.Rows.Remove(row);
                }
            }
        }

        /// <summary>
        /// 一つのトランザクションで、updateBeforeCustom(false なら中止)、追加・変更した表示行の登録(regist_一覧名)を行い、
        /// 確定してメッセージを表示し、表示し直します。エラーの時はすべて取り消します。
        /// </summary>
        public void regist()
        {
            // The transaction opens before updateBeforeCustom, so the hook's scripts run inside
            // it.
            beginTran();
            try
            {
                if (!updateBeforeCustom())
                {
                    rollbackTran();
                    return;
                }
                foreach (XElement gridView in view.Elements("grid"))
                {
                    BaseGrid grid = getGrid(gridView);
                    if (script("regist_" + grid.Name) == null)
                    {
                        continue;
                    }
                    foreach (DataGridViewRow row in grid.Rows)
                    {
                        // Skips the placeholder, hidden rows, and loaded rows without the change
                        // flag.
                        if (row.IsNewRow || !row.Visible || !isAddedOrChanged(grid, row))
                        {
                            continue;
                        }
                        // A fresh table for each row, so :name in the regist script takes that
                        // row's cell, including the hidden state cells, ahead of conditions and
                        // input.
                        registRow = new Hashtable();
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            registRow[cell.OwningColumn.Name] = cell.Value;
                        }
                        updateScript("regist_" + grid.Name);
                    }
                }
                // Cleared before the commit, so later scripts do not resolve names from the last
                // saved row.
                registRow = null;
                commitTran();
            }
            catch
            {
                // On any error, the row table is cleared, all work is rolled back and the
                // exception is rethrown.
                registRow = null;
                rollbackTran();
                throw;
            }
            // The message and the reload run only after a successful commit. The reload replaces
            // every grid's rows and resets all state flags.
            MessageUtil.showMessage("HMSVCOMN_01");
            search();
        }

        private bool isAddedOrChanged(BaseGrid grid, DataGridViewRow row)
        {
            // A row counts as added when RecFlgId is not "0", and as changed when ChgFlgId is "1".
            // Example: a loaded row with an edited cell has "0" and "1", so this returns true.
            return !"0".Equals(row.Cells[grid.RecFlgId].Value) || "1".Equals(row.Cells[grid.ChgFlgId].Value);
        }
        #endregion

        #region 終了
        public void end()
        {
            // Closing does not call confirmLost here.
            thisForm.Close();
        }

        public void procF12()
        {
            end();
        }

        /// <summary>
        /// 登録していない追加・変更・削除が無ければ true、あれば破棄するかを尋ね、破棄する時 true を返します。
        /// </summary>
        public bool confirmLost()
        {
            // Stops at the first pending row in any grid and asks only once.
            foreach (XElement gridView in view.Elements("grid"))
            {
                BaseGrid grid = getGrid(gridView);
                foreach (DataGridViewRow row in grid.Rows)
                {
                    // 隠した行は、読み込んだ行を削除したもの
                    if (!row.IsNewRow && (!row.Visible || isAddedOrChanged(grid, row)))
                    {
                        // Only Yes discards the changes; any other button returns false.
                        return MessageUtil.showMessage("HMSVCOMN_90") == DialogResult.Yes;
                    }
                }
            }
            return true;
        }
        #endregion

        private BaseGrid getGrid(XElement gridView)
        {
            // The grid element's name attribute must name a BaseGrid on the form.
            return (BaseGrid)thisForm.getControl((string)gridView.Attribute("name"));
        }
    }
}
