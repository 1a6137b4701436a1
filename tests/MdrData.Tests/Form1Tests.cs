/*
 * Drives Form1 through its controls and checks the result in a MySQL database that the tests both
 * seed and read back. The constructor writes the two csv files into a fresh temp folder, drops the
 * month tables, makes that folder the current directory, then creates and shows the form; Dispose
 * undoes these steps. Click presses a button while a timer closes every window the press opens, so
 * modal message boxes cannot block a test. Sql seeds tables and Rows reads them, flattening each
 * row to space-joined text. Parallel runs are disabled because the tests share database tables and
 * the process-wide current directory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MdrData.Tests
{
    // Each test drives Form1 as Program starts it: shown, so that Form1_Load reads the two csv
    // files of the working folder, then clicked through its buttons, against the real database.
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Every helper opens a new connection from this string, and the base tables mdr_trade and
        /// mdr_trade_kt must already exist there.
        /// </summary>
        const string ConnectionString = "server=localhost;Uid=root;Pwd=your_password;database=obnozo";
        const string Year = "1999";
        /// <summary>
        /// Dropped before and after each test so that every test starts without them; 03 to 05 come
        /// from DataFolder and 06 from the ShowMonth test.
        /// </summary>
        static readonly string[] MonthTables = { "mdr_trade199903", "mdr_trade199904", "mdr_trade199905", "mdr_trade199906" };

        /// <summary>
        /// The Guid gives each test instance its own folder, so files left by one test cannot reach
        /// another.
        /// </summary>
        readonly string work = Path.Combine(Path.GetTempPath(), "mdrdata-tests-" + Guid.NewGuid().ToString("N"));
        readonly Form1 form;

        public Form1Tests()
        {
            Directory.CreateDirectory(work);
            File.WriteAllText(Path.Combine(work, "period_trade.csv"), "85500,90500\n95500,100500\n");
            File.WriteAllText(Path.Combine(work, "CheckBox_Year.csv"), Year + "\n2000\n");
            DropMonthTables();
            // Must come before new Form1, because the form reads its csv files by relative path on
            // load.
            Directory.SetCurrentDirectory(work);
            form = new Form1();
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
            // Windows cannot remove a process's current directory, so the process moves out of the
            // folder before deleting it.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(work, true);
            DropMonthTables();
        }

        static void DropMonthTables()
        {
            foreach (string table in MonthTables)
            {
                Sql("drop table if exists " + table);
            }
        }

        T Control<T>(string name) where T : Control
        {
            // Find searches nested controls too; Single throws on zero or several matches, so a
            // renamed control fails the test at once.
            return (T)form.Controls.Find(name, true).Single();
        }

        // Clicks a button and closes every window that the click opens, returning the text of
        // each message box (Mono's message box keeps it in the field msgbox_text).
        List<string> Click(string button)
        {
            var messages = new List<string>();
            using (var closer = new Timer { Interval = 100 })
            {
                // A Forms timer ticks on the UI thread, and the modal loop of a message box keeps
                // pumping those ticks, so the handler can close the box.
                closer.Tick += (s, e) =>
                {
                    // ToList copies the list first, because closing a form changes OpenForms while
                    // it is being enumerated.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        // Windows without that field, such as other dialogs, are closed without
                        // recording any text.
                        if (text != null)
                        {
                            messages.Add((string)text.GetValue(open));
                        }
                        open.Close();
                    }
                };
                closer.Start();
                // Returns only after the handler finishes, so messages holds each box's text in
                // the order the boxes appeared.
                Control<Button>(button).PerformClick();
            }
            return messages;
        }

        // Clicks with the thread in the given culture; de-DE writes and reads 1.25 as 1,25.
        List<string> Click(string button, string culture)
        {
            CultureInfo before = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo(culture);
            try
            {
                return Click(button);
            }
            finally
            {
                // Restored even if the click throws, so later tests run in the thread's own
                // culture.
                CultureInfo.CurrentCulture = before;
            }
        }

        static int Sql(string sql, params object[] values)
        {
            using (var conn = new MySqlConnection(ConnectionString))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                // Values bind by position as @p0, @p1 and so on, and one value may be used several
                // times, as at 249.
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        static List<string> Rows(string sql)
        {
            var dt = new DataTable();
            using (var adapter = new MySqlDataAdapter(sql, ConnectionString))
            {
                adapter.Fill(dt);
            }
            return Lines(dt).ToList();
        }

        static IEnumerable<string> Lines(DataTable dt)
        {
            return dt.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray));
        }

        /// <summary>
        /// Only date, time, expiry and size vary; the other fields stay fixed, so prices are stored
        /// as 55.50, 1.25 and 60.75 with put/call code C.
        /// </summary>
        static string Trade(int date, int time, int expiry, int size)
        {
            return "T," + date + "," + time + ",TXO,1,1," + expiry + ",C,55.5,1.25," + size + ",0,0,60.75";
        }

        string DataFolder(params string[] monthFiles)
        {
            string root = Path.Combine(work, "data");
            // Arguments come in pairs, folder name then file text, each written to
            // data/1999/<name>/a.csv.
            for (int i = 0; i < monthFiles.Length; i += 2)
            {
                string month = Path.Combine(root, Year, monthFiles[i]);
                Directory.CreateDirectory(month);
                File.WriteAllText(Path.Combine(month, "a.csv"), monthFiles[i + 1]);
            }
            return root;
        }

        [Fact]
        public void Start_FillsWindowsMonthsAndYearsFromTheWorkingFolder()
        {
            // Nothing is typed here, so 12 is the value the form fills in itself; each period line
            // becomes a start~end entry.
            Assert.Equal("12", Control<TextBox>("txtExpiration").Text);
            Assert.Equal(new[] { "85500~90500", "95500~100500" }, Control<ListBox>("libperiod").Items.Cast<string>());
            Assert.Equal(Year, Control<CheckBox>("chk01").Text);
            Assert.Equal("2000", Control<CheckBox>("chk02").Text);
        }

        [Fact]
        public void PickFolder_PutsTheDialogChoiceInTheFolderBox()
        {
            // The private dialog is preset through reflection so that the path the box receives is
            // known.
            var dialog = (FolderBrowserDialog)typeof(Form1).GetField("folderBrowserDialog_MDR", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            dialog.SelectedPath = work;
            Click("btnDir");
            Assert.Equal(work, Control<TextBox>("txtDirName").Text);
        }

        [Fact]
        public void Delete_CreatesEachMonthTableOfTheYearOrEmptiesIt()
        {
            // The folder names 03, 4 and 199905 each count as a month, so one click creates three
            // tables.
            Control<TextBox>("txtDirName").Text = DataFolder("03", "", "4", "", "199905", "");
            Control<CheckBox>("chk01").Checked = true;
            Assert.Equal(new[] { "刪除 1999年份資料完成" }, Click("button1"));
            Assert.Equal(3, Rows("show tables like 'mdr_trade19990_'").Count);

            // This row proves the second click empties an existing table instead of only creating
            // missing ones.
            Sql("insert into mdr_trade199904 (TRADE_DATE) values (@p0)", 19990401);
            Click("button1");
            Assert.Empty(Rows("select * from mdr_trade199904"));
            // The grid is bound to the empty month table, with its columns but no rows.
            var shown = (DataTable)Control<DataGridView>("dataGridView_mdr").DataSource;
            Assert.Contains("TRADE_SIZE", shown.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(0, shown.Rows.Count);
        }

        [Theory]
        [InlineData("en-US")]
        [InlineData("de-DE")]
        public void Append_LoadsTradeLinesWithinMonthsTimesThirtyDaysAndTheTimeWindows(string culture)
        {
            string march = string.Join("\n",
                "H,header line",
                Trade(19990301, 85500, 19990430, 3),
                Trade(19990301, 85459, 19990401, 4),
                Trade(19990301, 90501, 19990401, 5),
                Trade(19990301, 100500, 19990401, 6),
                Trade(19990301, 95500, 19990501, 7),
                "",
                Trade(19990302, 100501, 19990401, 8));
            Control<TextBox>("txtDirName").Text = DataFolder("03", march, "4", Trade(19990405, 95500, 19990501, 9), "199905", Trade(19990503, 90500, 19990601, 10));
            Control<CheckBox>("chk01").Checked = true;
            // With 2 months the expiry limit is 60 days: 19990301 to 19990430 is kept, while
            // 19990501 is 61 days out and dropped.
            Control<TextBox>("txtExpiration").Text = "2";
            // Creates the month tables the append writes into.
            Click("button1");

            // Run under both cultures, the stored prices must come out the same.
            Assert.Equal(new[] { "1999 年 資料檢出完畢 ! ", "轉換完成!" }, Click("btnAppendDataByYear", culture));
            // Only sizes 3 and 6 survive: 85459 falls before a window, 90501 and 100501 fall after
            // one, and both ends are inclusive, as 85500 and 100500 show.
            Assert.Equal(new[] { "19990301 85500 19990430 C 55.50 1.25 3 60.75", "19990301 100500 19990401 C 55.50 1.25 6 60.75" },
                Rows("select TRADE_DATE, TRADE_TIME, EXPIRATION_DATE, PUT_CALL_CODE, EXERCISE_PRICE, TRADE_PRICE, TRADE_SIZE, UNDERLYING_INSTRUMENT_PRICE from mdr_trade199903 order by TRADE_TIME"));
            Assert.Equal(new[] { "9" }, Rows("select TRADE_SIZE from mdr_trade199904"));
            Assert.Equal(new[] { "10" }, Rows("select TRADE_SIZE from mdr_trade199905"));
        }

        [Fact]
        public void DeleteAndAppend_AskForAFolderFirst()
        {
            Control<CheckBox>("chk01").Checked = true;
            Assert.Equal(new[] { "請先選擇 指定的資料夾!" }, Click("button1"));
            Assert.Equal(new[] { "沒指定資料存放位置!" }, Click("btnAppendDataByYear"));
        }

        [Fact]
        public void ShowMonth_ShowsTheMonthTableByDateAndTime()
        {
            Sql("create table mdr_trade199906 like mdr_trade");
            Sql("insert into mdr_trade199906 (TRADE_DATE, TRADE_TIME) values (@p0, @p1), (@p2, @p3), (@p4, @p5)", 19990602, 85500, 19990601, 95500, 19990601, 90000);
            // The padding checks that the month text is trimmed, and the rows go in unsorted to
            // check the order.
            Control<TextBox>("txtMonthDisplay").Text = " 199906 ";
            Click("button2");
            var shown = (DataTable)Control<DataGridView>("dataGridView_mdr").DataSource;
            Assert.Equal(new[] { "19990601 90000", "19990601 95500", "19990602 85500" },
                shown.Rows.Cast<DataRow>().Select(r => r["TRADE_DATE"] + " " + r["TRADE_TIME"]));
        }

        [Theory]
        [InlineData("en-US")]
        [InlineData("de-DE")]
        public void CreateKT_SumsTradeSizesByDateExpiryAndStrike(string culture)
        {
            Sql("delete from mdr_trade");
            // This older row must be gone afterwards, so building KT replaces the table's content.
            Sql("insert into mdr_trade_kt (TRADE_DATE, TRADE_SIZE) values (@p0, @p1)", 19980101, 99);
            Sql("insert into mdr_trade (TRADE_DATE, EXPIRATION_DATE, EXERCISE_PRICE, TRADE_SIZE) values (@p0, @p1, 55, 3), (@p0, @p1, 55, 4), (@p0, @p1, 55.5, 5), (@p2, @p1, 55, 6)",
                19990301, 19990401, 19990302);
            Assert.Equal(new[] { "儲存KT資料完畢!" }, Click("btnCreateKT_Data", culture));
            // The two 55 rows on 19990301 add up to 3+4=7, while 55.5 and the 19990302 row each
            // stay separate.
            var expected = new[] { "19990301 19990401 55.00 7", "19990301 19990401 55.50 5", "19990302 19990401 55.00 6" };
            Assert.Equal(expected, Rows("select * from mdr_trade_kt order by TRADE_DATE, EXERCISE_PRICE"));
            var shown = (DataTable)Control<DataGridView>("dataGridView_mdr").DataSource;
            // The grid's row order is not fixed, so its rows are sorted before the comparison.
            Assert.Equal(expected, Lines(shown).OrderBy(r => r));
        }

        [Fact]
        public void CreateKT_WithNoTradesSaysSo()
        {
            Sql("delete from mdr_trade");
            // With mdr_trade empty, a no-data notice comes before the completion message.
            Assert.Equal(new[] { "沒有發現資料!", "儲存KT資料完畢!" }, Click("btnCreateKT_Data"));
            Assert.Empty(Rows("select * from mdr_trade_kt"));
        }

        [Fact]
        public void Exit_ClosesTheWindow()
        {
            Click("btnExit");
            // Closing a form shown without a modal loop disposes it, so IsDisposed shows that the
            // button closed the window.
            Assert.True(form.IsDisposed);
        }
    }
}
