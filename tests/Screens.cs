using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using AccDAL;
using AccountSys;

namespace AccTests
{
    // Drives a screen as a user would: its controls by name, its handlers by name. The session is
    // the one a login as admin leaves in the settings.
    internal static class Screens
    {
        public static void LogIn(string user = "admin")
        {
            // The data classes leave their connections open; SqlClient's pool (100) takes back
            // those of collected objects only, so the earlier tests' objects are collected first.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(frmMain).Assembly
                .GetType("AccountSys.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["UserNo"] = user;
            settings["User"] = "Administrator";
            settings["CompanyID"] = "1";
            settings["CurrencyID"] = 1;
        }

        public static T Get<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // Shows a screen; its Load may already check a right. Gives the texts of the boxes shown.
        public static string[] Open(Form form)
        {
            return ModalBoxes.Texts(DialogResult.OK, form.Show);
        }

        // Runs a handler; the message boxes it shows are answered, and their texts returned.
        public static string[] Press(Form form, string handler, DialogResult answer = DialogResult.Yes, EventArgs e = null)
        {
            MethodInfo method = form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            return ModalBoxes.Texts(answer, () => method.Invoke(form, new object[] { form, e ?? EventArgs.Empty }));
        }

        // Clicks row i of a grid, as the screens' CellClick handlers read it.
        public static string[] ClickRow(Form form, DataGridView grid, int i, string handler = "dataGridView1_CellClick")
        {
            grid.CurrentCell = grid.Rows[i].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            return Press(form, handler, DialogResult.Yes, new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, i));
        }

        // The index of the grid row whose bound column has the given value, or -1.
        public static int RowOf(DataGridView grid, string column, object value)
        {
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((DataRowView)r.DataBoundItem)[column].ToString() == value.ToString());
            return row == null ? -1 : row.Index;
        }

        // A message of the program's resources, as the boxes show it.
        public static string Text(string key)
        {
            return new ResourceManager("AccountSys.Properties.Resources", typeof(frmMain).Assembly).GetString(key);
        }

        public static readonly string Rights = new ResourceManager("AccDAL.Properties.Resources", typeof(DRights).Assembly).GetString("RIGHTS");

        // Runs body; once a dialog of type T has opened (a modal one the body waits on), act runs
        // on it from a timer inside the dialog's modal loop.
        public static void OnDialog<T>(Action<T> act, Action body) where T : Form
        {
            // A failure inside the dialog closes it and is raised once the body has returned.
            Exception failure = null;
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    timer.Stop();
                    try
                    {
                        act(dialog);
                    }
                    catch (Exception e)
                    {
                        failure = e;
                        dialog.Close();
                    }
                };
                timer.Start();
                body();
            }
            if (failure != null) throw new InvalidOperationException("in " + typeof(T).Name, failure);
        }
    }
}
