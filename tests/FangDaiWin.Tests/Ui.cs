using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FangDaiWin.BLL;
using FangDaiWin.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FangDaiWin.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: controls are read from the form's own fields,
    /// and a modal dialog is answered by a timer while the call that opened it waits.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Hidden).GetValue(owner);
        }

        /// <summary>Calls a protected On... method, as the control does when the user acts.</summary>
        public static void Raise(object control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, Hidden, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }

        /// <summary>Runs action; each form that opens meanwhile is handed to the next answer. Returns how many were answered.</summary>
        public static int Answer(Action action, params Action<Form>[] answers)
        {
            var known = Application.OpenForms.Cast<Form>().ToList();
            int answered = 0;
            Exception failure = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => !known.Contains(f) && f.Visible);
                if (dialog == null || answered == answers.Length)
                    return;
                known.Add(dialog);
                try { answers[answered++](dialog); }
                catch (Exception ex) { failure = ex; dialog.Close(); }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            if (failure != null)
                throw new InvalidOperationException("answering the dialog failed", failure);
            return answered;
        }

        public static string MessageText(Form messageBox)
        {
            return Field<string>(messageBox, "msgbox_text");
        }

        /// <summary>Types a path into the open save dialog and confirms it.</summary>
        public static void SaveAs(Form dialog, string path)
        {
            All(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = path;
            ((Button)dialog.AcceptButton).PerformClick();
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                    yield return inner;
            }
        }

        public static string NewDataDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fangdai-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Creates and shows the main window as Program.Main does, keeping loans.txt in dir.</summary>
        public static FrmMain OpenMain(string dir)
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            var form = new FrmMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Adds a loan through the toolbar's 新建 and the loan dialog.</summary>
        public static void NewLoan(FrmMain form, LoanType type, string loan, string rate, string months)
        {
            Answer(() => Field<ToolStripButton>(form, "btnNew").PerformClick(), dialog => Fill(dialog, type, loan, rate, months));
        }

        public static void Fill(Form dialog, LoanType type, string loan, string rate, string months)
        {
            Field<ComboBox>(dialog, "cboType").SelectedIndex = (int)type;
            Field<TextBox>(dialog, "txtLoan").Text = loan;
            Field<TextBox>(dialog, "txtRate").Text = rate;
            Field<TextBox>(dialog, "txtMonths").Text = months;
            Field<Button>(dialog, "btnOK").PerformClick();
        }

        /// <summary>Adds a computed loan the way the form adds the dialog's result.</summary>
        public static void AddLoan(FrmMain form, LoanType type, double loan, double rate, int months)
        {
            var loanInfo = new LoanInfo { Type = type, Loan = loan, Rate = rate, Months = months };
            LoanManager.Calc(loanInfo);
            typeof(FrmMain).GetMethod("addNewListViewItem", Hidden).Invoke(form, new object[] { loanInfo });
        }

        public static string[] Row(ListViewItem item)
        {
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        public static string[] Column(ListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }
    }
}
