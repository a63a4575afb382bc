/*
 * Defines the controls that screens are built from: text boxes that look up a code name and notify
 * their form, labels, buttons, a code-list button, and a grid that tracks row state. BaseTextBox
 * and CodeListButton find their containing BaseForm and call its internal raise methods, so their
 * events fire only when the control sits on a BaseForm. BaseGrid writes its visible-row count into
 * a CountObject label. It marks loaded rows as changed through hidden state columns, which
 * SearchStdLogic.init adds under the names held in ChgFlgId, RecFlgId and SeqFlgId.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace torrelio
{
    public class ControlUtil
    {
        /// <summary>
        /// 項目の入力文字種
        /// </summary>
        public enum TextKinds { None, Code, AlphaNumeric, Normal }
    }

    /// <summary>
    /// 入力項目です。Value はその文字列です。
    /// 値を変えて検証を終えると、NameObject に CodeKbn でのコード名称を表示し、
    /// SearchMode の項目ならフォームの KeyValidated を発生させます。
    /// </summary>
    public class BaseTextBox : TextBox
    {
        /// <summary>
        /// Holds the value as of the last validateValue run that got past the change check. It
        /// starts empty, so an empty box never triggers a lookup or event until its text first
        /// becomes non-empty.
        /// </summary>
        private string validatedValue = "";

        /// <summary>
        /// Value only proxies Text, so setting it does not validate. searchItem therefore calls
        /// validateValue itself after setting it.
        /// </summary>
        public string Value { get { return Text; } set { Text = value; } }
        /// <summary>
        /// When both CodeKbn and NameObject are set, each changed value is looked up in mst_hanyo
        /// under this division, and the resulting name is written to NameObject.
        /// </summary>
        public string CodeKbn { get; set; }
        public BaseLabel NameObject { get; set; }
        /// <summary>
        /// A changed value in a SearchMode field raises the form's KeyValidated event.
        /// </summary>
        public bool SearchMode { get; set; }
        /// <summary>
        /// SearchId is passed through unchanged to ItemSearchEventArgs when a CodeListButton links
        /// to this field.
        /// </summary>
        public string SearchId { get; set; }

        public bool AlignManualMode { get; set; }
        public bool AlwaysValidateMode { get; set; }
        public bool AutoDefaultMode { get; set; }
        public bool AutoForwardMode { get; set; }
        public bool BackColorKeepFlg { get; set; }
        public bool ByteMode { get; set; }
        public Control ChildObject { get; set; }
        public string ChildValue { get; set; }
        public Hashtable CodeFieldsMap { get; set; }
        public bool CodeHintMode { get; set; }
        public bool CustomInputCheck { get; set; }
        public string DefaultValue { get; set; }
        public bool EnterKeyFlg { get; set; }
        public bool EnterValidateMode { get; set; }
        public bool ExceptChanged { get; set; }
        public string GroupId { get; set; }
        public bool ImeManualMode { get; set; }
        public bool IsDynamic { get; set; }
        public int KeepBackColor { get; set; }
        public bool LockReadOnlyMode { get; set; }
        public int MaxValue { get; set; }
        public int MinValue { get; set; }
        public Control ParentCode { get; set; }
        public bool ParentConnectMode { get; set; }
        public string Prefix { get; set; }
        public bool StaticMode { get; set; }
        public ControlUtil.TextKinds TextKind { get; set; }
        public bool ToUpper { get; set; }

        /// <summary>
        /// Base handlers run first, so subscribers to Validated see the new text before the name
        /// lookup and KeyValidated.
        /// </summary>
        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            validateValue();
        }

        /// <summary>
        /// Tab でも確定します(タブで移る先が無く、フォーカスが動かない時も)。
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // When no other control can take focus, Tab causes no Validated event, so validation
            // runs here instead. The change check in validateValue stops a second lookup if
            // Validated follows anyway.
            if ((keyData & Keys.KeyCode) == Keys.Tab)
            {
                validateValue();
            }
            // Returning the base result keeps normal Tab navigation.
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// 前回の検証から値が変わっていれば、名称を表示してキー項目検証イベントを発生させます。
        /// </summary>
        internal void validateValue()
        {
            // The value is unchanged since the last run. Returning here means a Tab followed by
            // Validated, or repeated Tabs, does only one lookup and raises only one event.
            if (Value == validatedValue)
            {
                return;
            }
            // The value is recorded before the lookup and the event. If a KeyValidated handler
            // causes validateValue to run again, it sees no change and returns.
            validatedValue = Value;
            if (NameObject != null && !string.IsNullOrEmpty(CodeKbn))
            {
                // getName returns "" when no active code matches, which clears the name label.
                NameObject.Value = CodeUtil.getName(CodeKbn, Value);
            }
            // FindForm gives the top-level form. If that form is not a BaseForm, or the box is not
            // on a form yet, no event is raised.
            BaseForm form = FindForm() as BaseForm;
            if (SearchMode && form != null)
            {
                form.raiseKeyValidated(this);
            }
        }
    }

    /// <summary>
    /// ラベルです。Value はその文字列です。
    /// </summary>
    public class BaseLabel : Label
    {
        /// <summary>
        /// Value only proxies Text, so SearchStdLogic can read and write labels and text boxes the
        /// same way.
        /// </summary>
        public string Value { get { return Text; } set { Text = value; } }
        public string GroupId { get; set; }
        public bool IsDynamic { get; set; }
        public int MaxLength { get; set; }
        public string Prefix { get; set; }
        public ControlUtil.TextKinds TextKind { get; set; }
    }

    public class BaseButton : Button
    {
        public string GroupId { get; set; }
        public bool NoCheckFlg { get; set; }
    }

    /// <summary>
    /// コードリストボタン(▼)です。押すと LinkObject の項目についてフォームの ItemSearch を発生させます。
    /// </summary>
    public class CodeListButton : Button
    {
        public string CodeKbn { get; set; }
        public string GroupId { get; set; }
        public BaseTextBox LinkObject { get; set; }
        public Control ParentCode { get; set; }

        /// <summary>
        /// Click handlers run first through base.OnClick. Then the form's ItemSearch is raised for
        /// LinkObject; nothing happens if LinkObject is unset or the button is not on a BaseForm.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            BaseForm form = FindForm() as BaseForm;
            if (form != null && LinkObject != null)
            {
                form.raiseItemSearch(LinkObject);
            }
        }
    }

    /// <summary>
    /// 一覧です。CountObject に、新規行の行を除く表示行の数を表示します。
    /// 行の状態は ChgFlgId(変更)、RecFlgId(読込済みなら "0")、SeqFlgId(読込順)の名前の隠し列に持ちます。
    /// </summary>
    public class BaseGrid : DataGridView
    {
        /// <summary>
        /// CountObject receives the number of visible rows, not counting the new-row placeholder,
        /// after every row add, row removal or row state change.
        /// </summary>
        public BaseLabel CountObject { get; set; }
        /// <summary>
        /// These names must match columns that exist in the grid, because OnCellValueChanged,
        /// search and regist index cells by them.
        /// </summary>
        public string ChgFlgId { get; set; }
        public string RecFlgId { get; set; }
        public string SeqFlgId { get; set; }
        /// <summary>
        /// With KeyChangeableMode on, key columns stay editable after a search. Otherwise search
        /// locks them and paints them with LockBackColor.
        /// </summary>
        public bool KeyChangeableMode { get; set; }
        public Color LockBackColor { get; set; }

        public bool AllowBlank { get; set; }
        public bool AlwaysEntryMode { get; set; }
        public bool AutoNewRow { get; set; }
        public bool ChangedEventMode { get; set; }
        public string CheckboxId { get; set; }
        public bool ColorManualFlg { get; set; }
        public string ConfigFormId { get; set; }
        public bool DeleteInsertMode { get; set; }
        public bool EditKeepMode { get; set; }
        public bool EnterKeyNormalMode { get; set; }
        public bool FocusReadOnlyMode { get; set; }
        public Button ForwardStrictHelperButton { get; set; }
        public bool ForwardStrictMode { get; set; }
        public string KeySeparator { get; set; }
        public bool RegistManualMode { get; set; }
        public bool Required { get; set; }
        public bool SaveColumnSize { get; set; }
        public bool StaticMode { get; set; }

        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            showCount();
        }

        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            base.OnRowsRemoved(e);
            showCount();
        }

        protected override void OnRowStateChanged(int rowIndex, DataGridViewRowStateChangedEventArgs e)
        {
            // 行の表示・非表示(行削除)で件数が変わる(Mono は表示の変化を StateChanged = None で知らせる)
            base.OnRowStateChanged(rowIndex, e);
            // Recounting on a state change also catches rows that deleteSelectedRow hides rather
            // than removes.
            showCount();
        }

        /// <summary>
        /// 読込済みの行の値が変わったら、変更ありとします。
        /// </summary>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            // RowIndex is -1 for header events; those stop at the next check.
            string column = Columns[e.ColumnIndex].Name;
            // Changes to the state columns themselves, including search filling them, must not
            // mark a row as changed.
            if (e.RowIndex < 0 || column == ChgFlgId || column == RecFlgId || column == SeqFlgId)
            {
                return;
            }
            DataGridViewRow row = Rows[e.RowIndex];
            // Only rows loaded by search carry "0" here. Rows the user adds count as added
            // regardless, so only loaded rows need the change flag. The comparison uses Equals on
            // the string "0", so a non-string value never matches.
            if ("0".Equals(row.Cells[RecFlgId].Value))
            {
                row.Cells[ChgFlgId].Value = "1";
            }
        }

        /// <summary>
        /// Counts by scanning every row, skipping hidden rows and the placeholder. Example: 5
        /// loaded rows, one deleted, with AllowUserToAddRows on, gives 6 rows and a count of 4.
        /// </summary>
        private void showCount()
        {
            if (CountObject == null)
            {
                return;
            }
            int count = 0;
            foreach (DataGridViewRow row in Rows)
            {
                if (row.Visible && !row.IsNewRow)
                {
                    count++;
                }
            }
            CountObject.Value = count.ToString();
        }
    }
}
