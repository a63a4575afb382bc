/*
 * Tests how the screens find and show codes. Every test seeds several categories and marks one row
 * of category 44 as deleted directly in SQL. BASV1090 takes a typed category and shows its name,
 * its live rows in sort-key order and a count. The fixed-category screens fill their grids when
 * they open. The btn_mst_kbn list dialog picks a category, and the F3 lookup can be cancelled
 * without changing anything.
 */
using System.Linq;
using System.Windows.Forms;
using torrelio;
using Xunit;

public class SearchTests
{
    public SearchTests()
    {
        // 02 is inserted before 01 so that the displayed order can only come from the sort key.
        Db.reset(
            new[] { "44", "02", "箱", "2" },
            new[] { "44", "01", "個", "1" },
            new[] { "44", "03", "枚", "3" },
            new[] { "14", "A1", "ラック", "1" },
            new[] { "15", "J1", "通常", "1" },
            new[] { "56", "M1", "文言1", "1" });
        // 03 is flagged deleted, so it must not appear in any grid or count.
        Db.execute("UPDATE mst_hanyo SET del_flg = '1' WHERE mst_kbn = '44' AND han_cd = '03'");
    }

    [Fact]
    public void basv1090_typing_a_category_shows_its_name_its_live_rows_in_order_and_their_count()
    {
        using (BASV1090 form = Ui.open<BASV1090>())
        {
            Ui.type(form, "mst_kbn", "44");
            Assert.Equal("単位", Ui.value(form, "lblHanKbnNm"));
            Assert.Equal("01 個 1, 02 箱 2", Ui.rows(Ui.grid(form)));
            Assert.Equal("2", Ui.value(form, "lbl_listCount"));

            // An unknown category clears the name, the grid and the count back to 0.
            Ui.type(form, "mst_kbn", "XX");
            Assert.Equal("", Ui.value(form, "lblHanKbnNm"));
            Assert.Equal("", Ui.rows(Ui.grid(form)));
            Assert.Equal("0", Ui.value(form, "lbl_listCount"));
        }
    }

    [Fact]
    public void the_fixed_category_screens_show_their_rows_on_opening()
    {
        using (BASV1091 form = Ui.open<BASV1091>())
        {
            Assert.Equal("A1 ラック 1", Ui.rows(Ui.grid(form)));
            // BASV1091 has a second grid filled from category 15, which shows code and name
            // without the sort key and has its own count label.
            Assert.Equal("J1 通常", Ui.rows(Ui.grid(form, "grdList2")));
            Assert.Equal("1", Ui.value(form, "lbl_listCount2"));
        }
        using (BASV1092 form = Ui.open<BASV1092>())
        {
            Assert.Equal("01 個 1, 02 箱 2", Ui.rows(Ui.grid(form)));
        }
        using (BASV1093 form = Ui.open<BASV1093>())
        {
            Assert.Equal("M1 文言1 1", Ui.rows(Ui.grid(form)));
        }
    }

    [Fact]
    public void the_code_list_lists_the_categories_and_a_pick_loads_it_while_dismissing_changes_nothing()
    {
        using (BASV1090 form = Ui.open<BASV1090>())
        {
            string listed = null;
            // The handler reads each list item as its text plus its first subitem, picks the third
            // item (44) and closes the dialog with OK.
            Ui.answering(dialog =>
            {
                ListView list = dialog.Controls.OfType<ListView>().Single();
                listed = string.Join(", ", list.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text));
                list.Items[2].Selected = true;
                dialog.DialogResult = DialogResult.OK;
            }, () => Ui.click(form, "btn_mst_kbn"));
            // None of these categories' names, and not category 99, are inserted by this test.
            Assert.Equal("14 商品分類, 15 受注分類, 44 単位, 56 文言, 99 システム設定", listed);
            Assert.Equal("44", Ui.value(form, "mst_kbn"));
            Assert.Equal("単位", Ui.value(form, "lblHanKbnNm"));
            Assert.Equal("01 個 1, 02 箱 2", Ui.rows(Ui.grid(form)));

            // F3 lists the codes of the field that has the focus
            form.getControl("btnF03").Visible = true;
            form.ActiveControl = form.getControl("mst_kbn");
            // Exactly one dialog opens, and cancelling it leaves the category and the grid as they
            // were.
            Assert.Single(Ui.answering(Ui.reply(DialogResult.Cancel), () => Ui.press(form.ActiveControl, Keys.F3)));
            Assert.Equal("44", Ui.value(form, "mst_kbn"));
            Assert.Equal("01 個 1, 02 箱 2", Ui.rows(Ui.grid(form)));
        }
    }
}
