/*
 * Tests the editing cycle that four screens share, each on its own category: add a row with
 * btnSF05, delete with btnSF06, edit a cell, and save with btnF01. It also covers closing with F12
 * and, on BASV1090, the question asked before unsaved edits are lost. open reseeds the category
 * with K1, K2' and K3 and then creates the screen from its type name. Results are checked in the
 * table through Db.rows, which also shows del_flg and id_user, and in the grid through Ui.rows,
 * which skips hidden rows.
 */
using System.Windows.Forms;
using torrelio;
using Xunit;

public class RegistTests
{
    /// <summary>
    /// Loads K1, K2' and K3 into the category and opens the screen on it
    /// (BASV1090 on category 15 typed in 汎用区分).
    /// </summary>
    private static BaseForm open(string id, string kbn)
    {
        Db.reset(new[] { kbn, "K1", "旧1", "1" }, new[] { kbn, "K2'", "旧2", "2" }, new[] { kbn, "K3", "旧3", "3" });
        return show(id, kbn);
    }

    private static BaseForm show(string id, string kbn)
    {
        // The type is looked up by name in the torrelio assembly. Only BASV1090 is given its
        // category by typing; the other screens load a category of their own, so each theory case
        // pairs a screen with that category.
        BaseForm form = (BaseForm)System.Activator.CreateInstance(typeof(BASV1090).Assembly.GetType("torrelio." + id));
        form.Show();
        if (id == "BASV1090")
        {
            Ui.type(form, "mst_kbn", kbn);
        }
        return form;
    }

    private static void newRow(BaseForm form, string code, string name, string sort)
    {
        // SF05 makes the added row current, and this helper fills that row's code, name and sort
        // key.
        Ui.click(form, "btnSF05");
        DataGridViewRow row = Ui.grid(form).CurrentRow;
        row.Cells["han_cd"].Value = code;
        row.Cells["han_name"].Value = name;
        row.Cells["sort_key"].Value = sort;
    }

    private static void delete(BaseForm form, int row)
    {
        // Clearing first leaves one selected cell, so SF06 deletes only the chosen row.
        Ui.grid(form).ClearSelection();
        Ui.grid(form).Rows[row].Cells["han_name"].Selected = true;
        Ui.click(form, "btnSF06");
    }

    [Theory]
    [InlineData("BASV1090", "15")]
    [InlineData("BASV1091", "14")]
    [InlineData("BASV1092", "44")]
    [InlineData("BASV1093", "56")]
    public void added_changed_and_deleted_rows_are_saved_with_f1(string id, string kbn)
    {
        using (BaseForm form = open(id, kbn))
        {
            BaseGrid grid = Ui.grid(form);
            // Stored rows have their code locked and shown in LockBackColor, while added rows keep
            // the code editable.
            Assert.True(grid.Rows[0].Cells["han_cd"].ReadOnly);
            Assert.Equal(grid.LockBackColor, grid.Rows[0].Cells["han_cd"].Style.BackColor);
            newRow(form, "N1", "新1", "4");
            newRow(form, "N2", "新2", "5");
            Assert.False(grid.CurrentRow.Cells["han_cd"].ReadOnly);
            grid.Rows[0].Cells["han_name"].Value = "変更";
            delete(form, 1);
            // an added row deleted before F1 is dropped, and leaves the stored K3 as it is
            newRow(form, "K3", "誤り", "6");
            // The deleted K2' stays in the grid as a hidden row, so the rows run K1, K2', K3, N1,
            // N2, K3, and the second K3 is at index 5. Four rows remain visible.
            delete(form, 5);
            Assert.Equal("4", Ui.value(form, "lbl_listCount"));

            Assert.Equal(new[] { "HMSVCOMN_01" }, Ui.answering(Ui.reply(DialogResult.OK), () => Ui.click(form, "btnF01")));
            // The deletion is stored as del_flg 1 with the user. The untouched K3 carries no user,
            // while changed and added rows carry user01.
            Assert.Equal("K1 変更 1 0 user01, K2' 旧2 2 1 user01, K3 旧3 3 0, N1 新1 4 0 user01, N2 新2 5 0 user01", Db.rows(kbn));
            Assert.Equal("K1 変更 1, K3 旧3 3, N1 新1 4, N2 新2 5", Ui.rows(grid));
        }
        // A fresh screen reads back what was saved, without the flagged K2'.
        using (BaseForm form = show(id, kbn))
        {
            Assert.Equal("K1 変更 1, K3 旧3 3, N1 新1 4, N2 新2 5", Ui.rows(Ui.grid(form)));

            // the deleted code can be added again
            newRow(form, "K2'", "再2", "2");
            Assert.Equal(new[] { "HMSVCOMN_01" }, Ui.answering(Ui.reply(DialogResult.OK), () => Ui.click(form, "btnF01")));
            // K2' is stored once more as a single live row, and it now holds the new name.
            Assert.Equal("K1 変更 1 0 user01, K2' 再2 2 0 user01, K3 旧3 3 0, N1 新1 4 0 user01, N2 新2 5 0 user01", Db.rows(kbn));
            Assert.Equal("K1 変更 1, K2' 再2 2, K3 旧3 3, N1 新1 4, N2 新2 5", Ui.rows(Ui.grid(form)));
        }
    }

    [Fact]
    public void a_new_code_already_in_the_category_refuses_the_whole_save()
    {
        // The changes here are an added row, a row whose code repeats the stored K3, an edit and a
        // deletion, and they are meant to fail as one save.
        using (BaseForm form = open("BASV1092", "44"))
        {
            newRow(form, "N1", "新1", "4");
            newRow(form, "K3", "重複", "5");
            Ui.grid(form).Rows[0].Cells["han_name"].Value = "変更";
            delete(form, 1);

            Assert.Equal(new[] { "HMSVCOMN_99" }, Ui.answering(Ui.reply(DialogResult.OK), () => Ui.click(form, "btnF01")));
            // None of the edits reached the table, not even the K1 name or the K2' deletion.
            Assert.Equal("K1 旧1 1 0, K2' 旧2 2 0, K3 旧3 3 0", Db.rows("44"));
            Assert.True(form.Visible);
            // The screen stays open and keeps every edit, including the duplicate row.
            Assert.Equal("K1 変更 1, K3 旧3 3, N1 新1 4, K3 重複 5", Ui.rows(Ui.grid(form)));
        }
    }

    [Fact]
    public void f12_closes_each_screen()
    {
        foreach (string id in new[] { "BASV1090", "BASV1091", "BASV1092", "BASV1093" })
        {
            BaseForm form = open(id, "44");
            // With nothing changed no dialog opens, so the Yes answer goes unused and the screen
            // is disposed.
            Assert.Empty(Ui.answering(Ui.reply(DialogResult.Yes), () => Ui.press(form, Keys.F12)));
            Assert.True(form.IsDisposed, id);
        }
    }

    [Fact]
    public void basv1090_asks_before_an_unsaved_addition_change_or_deletion_is_lost()
    {
        // Covers each kind of pending edit: an addition, a change and a deletion.
        System.Action<BaseForm>[] edits = {
            form => newRow(form, "N1", "新1", "4"),
            form => Ui.grid(form).Rows[0].Cells["han_name"].Value = "変更",
            form => delete(form, 1) };
        foreach (System.Action<BaseForm> edit in edits)
        {
            BaseForm form = open("BASV1090", "15");
            edit(form);
            // Answering No to the question keeps the screen open.
            Assert.Equal(new[] { "HMSVCOMN_90" }, Ui.answering(Ui.reply(DialogResult.No), () => Ui.press(form, Keys.F12)));
            Assert.True(form.Visible);
            // Closing the form directly asks the same question, and Yes disposes the screen.
            Assert.Equal(new[] { "HMSVCOMN_90" }, Ui.answering(Ui.reply(DialogResult.Yes), form.Close));
            Assert.True(form.IsDisposed);
        }
    }
}
