/*
 * Tests the screens as the start opens them through BASV1090Util.showAppLoop, which runs until the
 * screen closes. It also covers which BASV1091 columns show for each authority, how function keys
 * reach buttons, and showModal. The start helper arms a 100 ms WinForms timer before the blocking
 * call. The tick then runs inside that loop, hands the newest open BaseForm to a check and closes
 * it, so the call can return. Settings.values is static, and tests that change it restore it,
 * which works because test parallelization is disabled for the assembly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using torrelio;
using Xunit;

public class StartTests
{
    public StartTests()
    {
        Db.reset(new[] { "44", "01", "個", "1" });
    }

    /// <summary>
    /// Opens the screen as the start does and hands it to look at before closing it.
    /// </summary>
    private static void start(string id, Action<BaseForm> look)
    {
        // The timer is started before showAppLoop because that call does not return until the
        // screen closes.
        using (Timer timer = new Timer())
        {
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // Stopping the timer first makes the check and the close run once.
                timer.Stop();
                BaseForm form = Application.OpenForms.OfType<BaseForm>().Last();
                look(form);
                form.Close();
            };
            timer.Start();
            BASV1090Util.showAppLoop(id, "", "");
        }
    }

    [Fact]
    public void each_screen_opened_by_the_start_shows_its_view_columns()
    {
        string[] koumoku = Enumerable.Range(1, 9).Select(i => "koumoku" + i).ToArray();
        // BASV1090 shows all nine koumoku columns, while BASV1091 without any authority shows only
        // 5, 6, 8 and 9.
        string[][] expected = {
            new[] { "han_cd", "han_name" }.Concat(koumoku).Concat(new[] { "sort_key" }).ToArray(),
            new[] { "han_cd", "han_name", "koumoku5", "koumoku6", "koumoku8", "koumoku9", "sort_key" },
            new[] { "han_cd", "han_name", "sort_key" },
            new[] { "han_cd", "han_name", "sort_key" } };
        // The lower-case "basv1091" still opens its screen, so the id lookup ignores case.
        string[] ids = { "BASV1090", "basv1091", "BASV1092", "BASV1093" };
        for (int i = 0; i < ids.Length; i++)
        {
            string[] shown = null;
            start(ids[i], form => shown = Ui.grid(form).Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name).ToArray());
            Assert.Equal(expected[i], shown);
        }

        // An id with no screen opens nothing and returns.
        BASV1090Util.showAppLoop("BASV1094", "", "");
        // No BaseForm is left open after the unknown id.
        Assert.Empty(Application.OpenForms.OfType<BaseForm>());
    }

    [Fact]
    public void basv1090_shows_sf2_and_sf8_only_while_code_99_names_them_1()
    {
        bool[] shown = null;
        start("BASV1090", form => shown = new[] { form.getControl("btnSF02").Visible, form.getControl("btnSF08").Visible });
        Assert.Equal(new[] { true, true }, shown);

        // Only the imp-v1090 row of category 99 changes here. SF02 hides and SF08 stays visible.
        Db.execute("UPDATE mst_hanyo SET han_name = '0' WHERE mst_kbn = '99' AND han_cd = 'imp-v1090'");
        start("BASV1090", form => shown = new[] { form.getControl("btnSF02").Visible, form.getControl("btnSF08").Visible });
        Assert.Equal(new[] { false, true }, shown);
    }

    [Theory]
    [InlineData("", "han_cd,han_name,koumoku5,koumoku6,koumoku8,koumoku9,sort_key", "han_cd,han_name", "受注分類")]
    [InlineData("TAN.MITSU", "han_cd,han_name,koumoku5,koumoku6,sort_key", "han_cd,han_name", "受注分類")]
    [InlineData("TAN.HANBAI", "han_cd,han_name,koumoku8,koumoku9,sort_key", "han_name,koumoku1", "見積分類")]
    public void basv1091_columns_follow_the_granted_authorities(string auth, string list, string list2, string label2)
    {
        // TAN.MITSU keeps koumoku 5 and 6, and TAN.HANBAI keeps 8 and 9. TAN.HANBAI also switches
        // the second grid to name and koumoku1 and relabels it. The finally block restores "" so
        // later tests run without an authority.
        Settings.values["auth"] = auth;
        try
        {
            using (BASV1091 form = Ui.open<BASV1091>())
            {
                Assert.Equal(list, Ui.columns(Ui.grid(form)));
                Assert.Equal(list2, Ui.columns(Ui.grid(form, "grdList2")));
                Assert.Equal(label2, Ui.value(form, "grdLabel2"));
            }
        }
        finally
        {
            Settings.values["auth"] = "";
        }
    }

    [Fact]
    public void function_keys_press_only_the_visible_buttons()
    {
        using (BASV1092 form = Ui.open<BASV1092>())
        {
            // Shift+F5 presses the visible SF05, which adds a row to the one seeded row, so the
            // count becomes 2.
            Ui.press(form, Keys.F5 | Keys.Shift);
            Assert.Equal("2", Ui.value(form, "lbl_listCount"));

            BaseGrid grid = Ui.grid(form);
            grid.Rows[1].Cells["han_cd"].Value = "02";
            form.getControl("btnF01").Visible = false;
            Ui.press(form, Keys.F1);
            // With btnF01 hidden, F1 saves nothing, and the table keeps only the seeded row.
            Assert.Equal("01 個 1 0", Db.rows("44"));

            // F1 while a cell is being edited saves what is typed there
            form.getControl("btnF01").Visible = true;
            grid.CurrentCell = grid.Rows[0].Cells["han_name"];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "入力中";
            // F1 pressed in the editing control saves the typed text along with the added 02. That
            // row has no name or sort key, so Db.rows shows "02 0 user01".
            Assert.Equal(new[] { "HMSVCOMN_01" }, Ui.answering(Ui.reply(DialogResult.OK), () => Ui.press(grid.EditingControl, Keys.F1)));
            Assert.Equal("01 入力中 1 0 user01, 02 0 user01", Db.rows("44"));
        }
    }

    [Fact]
    public void show_modal_shows_the_screen_and_returns_once_it_is_closed()
    {
        string shown = null;
        // The screen opened by showModal is modal, so answering receives it. Closing it lets
        // showModal return.
        Ui.answering(dialog =>
        {
            shown = dialog.Text + ": " + Ui.rows(Ui.grid((BaseForm)dialog));
            dialog.Close();
        }, () => BASV1090Util.showModal("BASV1092", ""));
        Assert.Equal("単位マスタ: 01 個 1", shown);
    }
}
