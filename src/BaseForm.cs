/*
 * Provides the base form that forwards notifications from fields and code-list buttons to screen
 * handlers, and maps function keys to named buttons. Controls call raiseKeyValidated and
 * raiseItemSearch, which pass the field's name (and its SearchId) to subscribers of KeyValidated
 * and ItemSearch. ProcessCmdKey finds a button named btnFnn or btnSFnn anywhere on the form,
 * commits any pending text box or grid cell edit, then clicks the button. BaseSearchForm only adds
 * two properties for list-maintenance screens.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace torrelio
{
    /// <summary>
    /// 全画面の基底フォームです。
    /// F1～F12、Shift+F1～F12 で、表示中かつ使用可能なボタン btnFnn / btnSFnn を押します。
    /// </summary>
    public class BaseForm : Form
    {
        public delegate void KeyValidatedEventHandler(object sender, KeyValidatedEventArgs e);
        public delegate void ItemSearchEventHandler(object sender, ItemSearchEventArgs e);

        /// <summary>
        /// キー項目(SearchMode の項目)が変更されて検証を終えた時に発生します。
        /// </summary>
        public event KeyValidatedEventHandler KeyValidated;

        /// <summary>
        /// コードリストボタン(▼)が押された時に発生します。
        /// </summary>
        public event ItemSearchEventHandler ItemSearch;

        public bool ShowChange { get; set; }

        /// <summary>
        /// Nothing happens when there are no subscribers. Handlers receive only the field's name,
        /// not its value.
        /// </summary>
        internal void raiseKeyValidated(BaseTextBox field)
        {
            if (KeyValidated != null)
            {
                KeyValidated(this, new KeyValidatedEventArgs(field.Name));
            }
        }

        internal void raiseItemSearch(BaseTextBox field)
        {
            if (ItemSearch != null)
            {
                ItemSearch(this, new ItemSearchEventArgs(field.Name, field.SearchId));
            }
        }

        /// <summary>
        /// フォーム上のどこかにある、その名前のコントロールを返します。無い時は null です。
        /// </summary>
        public Control getControl(string name)
        {
            // Searches every nested container. If several controls share the name, the first one
            // found is returned.
            Control[] found = Controls.Find(name, true);
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>
        /// 例外をメッセージで利用者に示します。画面はそのまま使えます。
        /// </summary>
        public void parseError(Exception ex)
        {
            // Only the exception's message is shown, passed as the first format argument of
            // message HMSVCOMN_99.
            MessageUtil.showMessage("HMSVCOMN_99", ex.Message);
        }

        /// <summary>
        /// フォーカスがどこにあっても(一覧のセルの編集中も)、ファンクションキーでボタンを押します。
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Modifier bits are masked off, so F5 and Shift+F5 share one key code.
            Keys key = keyData & Keys.KeyCode;
            if (key >= Keys.F1 && key <= Keys.F12)
            {
                // Example: Shift+F5 gives 5 - 1 + 1 = 5, formatted as "05", so the name is
                // btnSF05; plain F12 gives btnF12. Ctrl and Alt are not part of the name, so
                // Ctrl+F5 also maps to btnF05.
                string name = ((keyData & Keys.Shift) != 0 ? "btnSF" : "btnF") + (key - Keys.F1 + 1).ToString("00");
                Button button = getControl(name) as Button;
                if (button != null && button.Visible && button.Enabled)
                {
                    // 入力中の項目・セルを確定してから、ボタンを押したのと同じ処理を行う
                    Control focused = FromChildHandle(msg.HWnd);
                    // FromChildHandle maps the window that received the key back to its control.
                    // While a grid cell is being edited, that control is the cell's editing
                    // control.
                    BaseTextBox field = focused as BaseTextBox;
                    if (field != null)
                    {
                        // A key press that clicks a button moves no focus and raises no Validated
                        // event, so the text box is committed here just as Tab would commit it.
                        field.validateValue();
                    }
                    IDataGridViewEditingControl cell = focused as IDataGridViewEditingControl;
                    if (cell != null)
                    {
                        // EndEdit writes the edited text into the cell, so OnCellValueChanged
                        // marks the row as changed before the button's handler runs.
                        cell.EditingControlDataGridView.EndEdit();
                    }
                    button.PerformClick();
                    // Returning true consumes the key, so the focused control does not also handle
                    // it.
                    return true;
                }
            }
            // Keys with no visible, enabled matching button fall through to normal processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>
    /// 検索・一覧メンテナンス画面の基底フォームです。
    /// </summary>
    public class BaseSearchForm : BaseForm
    {
        public bool SelectMode { get; set; }

        public Hashtable initValues { get; set; }
    }

    public class KeyValidatedEventArgs : EventArgs
    {
        public KeyValidatedEventArgs(string objectId)
        {
            ObjectId = objectId;
        }

        /// <summary>
        /// 検証を終えた項目の名前
        /// </summary>
        public string ObjectId { get; private set; }
    }

    public class ItemSearchEventArgs : EventArgs
    {
        public ItemSearchEventArgs(string objectId, string searchId)
        {
            ObjectId = objectId;
            SearchId = searchId;
        }

        /// <summary>
        /// 検索する項目の名前
        /// </summary>
        public string ObjectId { get; private set; }

        /// <summary>
        /// 検索する項目の SearchId
        /// </summary>
        public string SearchId { get; private set; }
    }
}
