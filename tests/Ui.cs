using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;
using torrelio;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The code master as the tests set it up and read it back.
/// </summary>
internal static class Db
{
    /// <summary>
    /// Empties the code master, loads the shipped seed again, then adds rows of
    /// { mst_kbn, han_cd, han_name, sort_key }.
    /// </summary>
    internal static void reset(params string[][] rows)
    {
        execute("DELETE FROM mst_hanyo");
        execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
        foreach (string[] row in rows)
        {
            execute("INSERT INTO mst_hanyo (mst_kbn, han_cd, han_name, sort_key) VALUES (@kbn, @cd, @name, CAST(@sort AS integer))",
                row[0], row[1], row[2], row[3]);
        }
    }

    /// <summary>
    /// The category's records ordered by code, each as "han_cd han_name sort_key del_flg id_user".
    /// </summary>
    internal static string rows(string kbn)
    {
        List<string> found = new List<string>();
        using (NpgsqlConnection connection = new NpgsqlConnection(Settings.get("connection")))
        {
            connection.Open();
            NpgsqlCommand command = new NpgsqlCommand(
                "SELECT concat_ws(' ', han_cd, han_name, sort_key, del_flg, id_user) FROM mst_hanyo WHERE mst_kbn = @kbn ORDER BY han_cd", connection);
            command.Parameters.AddWithValue("kbn", kbn);
            using (NpgsqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    found.Add(reader.GetString(0));
                }
            }
        }
        return string.Join(", ", found);
    }

    internal static void execute(string sql, params string[] values)
    {
        using (NpgsqlConnection connection = new NpgsqlConnection(Settings.get("connection")))
        {
            connection.Open();
            NpgsqlCommand command = new NpgsqlCommand(sql, connection);
            string[] names = { "kbn", "cd", "name", "sort" };
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue(names[i], (object)values[i] ?? DBNull.Value);
            }
            command.ExecuteNonQuery();
        }
    }
}

/// <summary>
/// What a user does on a screen: keys, buttons, and answers to the dialogs that open.
/// </summary>
internal static class Ui
{
    internal static T open<T>() where T : BaseSearchForm, new()
    {
        T form = new T();
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// A key pressed while the control has the focus, as the keyboard delivers it: to the control's
    /// ProcessCmdKey, which hands it up to its form (Shift+F5 is Keys.F5 | Keys.Shift).
    /// </summary>
    internal static void press(Control focused, Keys keys)
    {
        Message key = Message.Create(focused.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)(keys & Keys.KeyCode), IntPtr.Zero);
        typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(focused, new object[] { key, keys });
    }

    /// <summary>
    /// Types text into the field and presses Tab.
    /// </summary>
    internal static void type(BaseForm form, string field, string text)
    {
        Control box = form.getControl(field);
        box.Text = text;
        typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(box, new object[] { Keys.Tab });
    }

    internal static void click(BaseForm form, string button)
    {
        ((Button)form.getControl(button)).PerformClick();
    }

    internal static BaseGrid grid(BaseForm form, string name = "grdList")
    {
        return (BaseGrid)form.getControl(name);
    }

    internal static string columns(BaseGrid grid)
    {
        return string.Join(",", grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name));
    }

    /// <summary>
    /// Each visible row (not the new-row line) as its non-empty visible cells joined by spaces.
    /// </summary>
    internal static string rows(BaseGrid grid)
    {
        return string.Join(", ", grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible && !r.IsNewRow)
            .Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>()
                .Where(c => c.OwningColumn.Visible && Convert.ToString(c.Value) != "").Select(c => c.Value))));
    }

    internal static string value(BaseForm form, string field)
    {
        Control control = form.getControl(field);
        return control is BaseLabel ? ((BaseLabel)control).Value : ((BaseTextBox)control).Value;
    }

    /// <summary>
    /// Runs action; each modal dialog that opens meanwhile is handed once to answer, which closes it.
    /// Returns the dialogs' titles (a message's title is its id).
    /// </summary>
    internal static List<string> answering(Action<Form> answer, Action action)
    {
        List<string> titles = new List<string>();
        List<Form> answered = new List<Form>();
        using (Timer timer = new Timer())
        {
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form dialog in new ArrayList(Application.OpenForms))
                {
                    if (dialog.Modal && !answered.Contains(dialog))
                    {
                        answered.Add(dialog);
                        titles.Add(dialog.Text);
                        answer(dialog);
                    }
                }
            };
            timer.Start();
            action();
        }
        return titles;
    }

    internal static Action<Form> reply(DialogResult result)
    {
        return dialog => dialog.DialogResult = result;
    }

    /// <summary>
    /// Answers a file dialog with path, and any message with OK.
    /// </summary>
    internal static Action<Form> file(string path)
    {
        return dialog =>
        {
            ComboBox name = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.Text == "");
            if (name == null)
            {
                dialog.DialogResult = DialogResult.OK;
                return;
            }
            name.Text = path;
            dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        };
    }
}
