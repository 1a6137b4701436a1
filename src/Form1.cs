/*
 * Loads time windows and year labels from two CSV files in the working directory, then drives a
 * MySQL database of trade rows from a folder tree laid out as root, year folder, month folder and
 * CSV files. The delete button creates or empties one table per month folder of each checked year.
 * The append button reads every CSV in those month folders, keeps trade lines that pass a
 * days-to-expiry limit and a time-window test, and inserts them one by one into the matching month
 * table. Tables are created only on the delete path, so it must run before the first import of a
 * month. A separate button rebuilds mdr_trade_kt as trade-size totals from mdr_trade, and another
 * shows any month table in the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;


namespace MdrData
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Every database helper in this form builds a fresh MySqlConnection from this string and
        /// closes it before returning, so no connection outlives a single call.
        /// </summary>
        string ObnozoConnectionString = "server=localhost;Uid=root;Pwd=your_password;persistsecurityinfo=True;database=obnozo";
      
        /// <summary>
        /// Holds "start~end" entries copied from libperiod in Form1_Load; IsPeriod scans it for
        /// every trade line. If it stays empty, IsPeriod returns false for every time and the
        /// import writes nothing.
        /// </summary>
        List<string> PerioditemList = new List<string>();

        public Form1( )
        {
            InitializeComponent( );
        }

        /// <summary>
        /// Wraps a table name in backticks and doubles any backtick inside it, so text from a
        /// folder name or text box stays a single identifier; for example a`b becomes `a``b`.
        /// </summary>
        private static string QuoteName(string name)
        {
            return "`" + (name ?? string.Empty).Replace("`", "``") + "`";
        }

        /// <summary>
        /// Reads the whole month table, sorted by trade date and then time, and binds it to the
        /// grid. The connection opens before the try, so a failed open throws to the caller; a
        /// failed query also throws, after finally has closed the connection.
        /// </summary>
        private void fillDgView_mdr(  string DbMonthNameS)
        {
            //顯示遠端資料表資訊
            string SQL = String.Empty;
        
            SQL = " select * from  " + QuoteName(DbMonthNameS) + "   ";
            SQL += " order by TRADE_DATE  , TRADE_TIME ";
            MySqlConnection conn = new MySqlConnection(ObnozoConnectionString);
            conn.Open();
            DataTable dt;
            try
            {
                MySqlCommand Cmd = new MySqlCommand(SQL, conn);
                // DataTable.Load consumes the whole reader, so the reader can be closed
                // immediately afterwards.
                MySqlDataReader myReader = Cmd.ExecuteReader();
                dt = new DataTable();
                dt.Load(myReader);
                myReader.Close();
                Cmd.Dispose();
            }
            finally
            {
                conn.Close();
            }

            // Replaces whatever the grid showed before; the table is not disposed here because the
            // grid keeps using it.
            dataGridView_mdr.DataSource = dt;

        }
        #region 寫 MDR 資料庫
        /// <summary>
        /// Inserts one trade row into the given month table, opening and closing its own connection
        /// for each row. The whole numbers are concatenated into the SQL as text, and the put/call
        /// code and the three prices are sent as parameters. The three price columns are
        /// decimal(8,2), so MySQL rounds them to two places.
        /// </summary>
        private void write2MdrDB(string MonthDbNameS  , int TRADE_DATEi, int TRADE_TIMEi, int EXPIRATION_DATEi, string PUT_CALL_CODEs, double EXERCISE_PRICEf
                                               , double TRADE_PRICEf, int TRADE_SIZEi  , double UNDERLYING_INSTRUMENT_PRICEf)
        {
            string SQL = String.Empty;


            SQL = " insert into  " + QuoteName(MonthDbNameS) + " ";
            SQL += "( TRADE_DATE, TRADE_TIME ,  EXPIRATION_DATE ,PUT_CALL_CODE,  EXERCISE_PRICE ";
            SQL += "  ,TRADE_PRICE ,TRADE_SIZE  , UNDERLYING_INSTRUMENT_PRICE  )";
            SQL += " values ";
            // The integer values go in as plain digit text, for example 20050103 and 91500; only
            // the string and the three doubles are bound as parameters.
            SQL += "(   " + TRADE_DATEi + " , " + TRADE_TIMEi + "  , " + EXPIRATION_DATEi + "  , @PUT_CALL_CODE ,  @EXERCISE_PRICE ";
            SQL += "  , @TRADE_PRICE  , " + TRADE_SIZEi + "    , @UNDERLYING_INSTRUMENT_PRICE   )";

            MySqlConnection conn = new MySqlConnection(ObnozoConnectionString);
            conn.Open();
            try
            {
                MySqlCommand Cmd = new MySqlCommand(SQL, conn);
                // AddWithValue infers each parameter type from the .NET value: a string for the
                // code and doubles for the prices.
                Cmd.Parameters.AddWithValue("@PUT_CALL_CODE", PUT_CALL_CODEs);
                Cmd.Parameters.AddWithValue("@EXERCISE_PRICE", EXERCISE_PRICEf);
                Cmd.Parameters.AddWithValue("@TRADE_PRICE", TRADE_PRICEf);
                Cmd.Parameters.AddWithValue("@UNDERLYING_INSTRUMENT_PRICE", UNDERLYING_INSTRUMENT_PRICEf);
                Cmd.ExecuteNonQuery();
                Cmd.Dispose();
            }
            finally
            {
                conn.Close();
            }
        }
        #endregion
        private void btnExit_Click( object sender , EventArgs e )
        {
            this.Close( );
        }
        /// <summary>
        /// 輸入 YYYYMMDD的 string如 " 20030301 "; 回傳 兩天的差距資料
        /// </summary>
        /// <param name="EXPIRATION_DATEi"></param>
        /// <param name="TRADE_DATEi"></param>
        /// <returns></returns>
        private double DiffDaysBetween2Date(int EXPIRATION_DATEi, int TRADE_DATEi)
        {
            // Splits each eight-digit YYYYMMDD value into year, month and day text, rebuilds it as
            // "yyyy/MM/dd", parses it with Convert.ToDateTime (current culture), and returns
            // expiration minus trade date in days. Example: 20050321 and 20050301 give 20. A trade
            // date after the expiry gives a negative result. A value with fewer than four digits
            // throws in Substring.
            string E_D = Convert.ToString(EXPIRATION_DATEi);
            string T_D = Convert.ToString(TRADE_DATEi);


            string YearS = E_D.Substring(0, 4);
            string MonthS = E_D.Substring(E_D.Length - 4, 2);
            string DayS = E_D.Substring(E_D.Length - 2, 2);
            string newEd = YearS + "/" + MonthS + "/" + DayS;
            // Text that does not form a real date, such as 20050231, makes the parse throw, and
            // that stops the whole import.
            DateTime Edt = Convert.ToDateTime(newEd);

            YearS = T_D.Substring(0, 4);
            MonthS = T_D.Substring(E_D.Length - 4, 2);
            DayS = T_D.Substring(E_D.Length - 2, 2);
            string newTd = YearS + "/" + MonthS + "/" + DayS;
            DateTime Tdt = Convert.ToDateTime(newTd);
            // Both dates fall at midnight, so TotalDays is always a whole number even though it is
            // typed as double.
            double DiffDays = (Edt - Tdt).TotalDays;


            return DiffDays;
        }
        /// <summary>
        /// 刪除資料庫內某年度的資料 
        /// </summary>
        /// <param name="chkYearS"></param>
        private void DeleteMonthDataBase_ByYear(string chkYearS)
        {
            // Builds the path root plus the year text, and calls DeleteMonthDataBase once for each
            // subfolder under it. If the year folder does not exist, no table is touched, but the
            // completion message is still shown.
            string DirName = txtDirName.Text.Trim( );
            string newDirName = String.Empty;
            
            newDirName = DirName + Path.DirectorySeparatorChar + chkYearS;
            string MonthDbName = String.Empty;
            if (Directory.Exists(newDirName))
            {
                // Only subfolders matter here; files that sit directly in the year folder are
                // ignored. Each subfolder's name picks the month table.
                string[] arrayDir = Directory.GetDirectories(newDirName);
                foreach (string MonthDirS in arrayDir)
                {
                    //取得 兩年度和   某月份的 資料夾 名稱
                    int i = MonthDirS.LastIndexOf(Path.DirectorySeparatorChar);
                    // The month folder name is the text after the last path separator, for
                    // example "03", "3" or "200403".
                    MonthDbName = MonthDirS.Substring(i + 1, MonthDirS.Length - i - 1);
                    DeleteMonthDataBase(chkYearS, MonthDbName);
                }
            }
            MessageBox.Show("刪除 " + chkYearS + "年份資料完成");
        }
        /// <summary>
        /// 刪除一個月份的DataBase
        /// </summary>
        /// <param name="chkYearS"></param>
        /// <param name="MonthS"></param>
        private void DeleteMonthDataBase(string chkYearS,  string MonthS)
        {
            // Maps a month folder name to the table mdr_trade plus year plus two-digit month. For
            // year 2005, the folder names "3", "03" and "200503" all give mdr_trade200503. Months
            // 10 to 12 accept only the two-digit or full forms. The table is then created if it is
            // missing, or emptied if it exists, and finally shown in the grid.
            string MonthDbName = string.Empty;

            // The twelve tests are independent ifs, not else-ifs; at most one can match a given
            // name, so their order does not change the result.
            if ((MonthS == chkYearS + "01") || MonthS == "01" || MonthS == "1")
            {
                MonthDbName = "mdr_trade" + chkYearS + "01";
            }
            if ((MonthS == chkYearS + "02") || MonthS == "02" || MonthS == "2")
            {
                MonthDbName = "mdr_trade" + chkYearS + "02";
            }
            if ((MonthS == chkYearS + "03") || MonthS == "03" || MonthS == "3")
            {
                MonthDbName = "mdr_trade" + chkYearS + "03";
            }
            if ((MonthS == chkYearS + "04") || MonthS == "04" || MonthS == "4")
            {
                MonthDbName = "mdr_trade" + chkYearS + "04";
            }
            if ((MonthS == chkYearS + "05") || MonthS == "05" || MonthS == "5")
            {
                MonthDbName = "mdr_trade" + chkYearS + "05";
            }
            if ((MonthS == chkYearS + "06") || MonthS == "06" || MonthS == "6")
            {
                MonthDbName = "mdr_trade" + chkYearS + "06";
            }
            if ((MonthS == chkYearS + "07") || MonthS == "07" || MonthS == "7")
            {
                MonthDbName = "mdr_trade" + chkYearS + "07";
            }
            if ((MonthS == chkYearS + "08") || MonthS == "08" || MonthS == "8")
            {
                MonthDbName = "mdr_trade" + chkYearS + "08";
            }
            if ((MonthS == chkYearS + "09") || MonthS == "09" || MonthS == "9")
            {
                MonthDbName = "mdr_trade" + chkYearS + "09";
            }
            if ((MonthS == chkYearS + "10") || MonthS == "10")
            {
                MonthDbName = "mdr_trade" + chkYearS + "10";
            }
            if ((MonthS == chkYearS + "11") || MonthS == "11")
            {
                MonthDbName = "mdr_trade" + chkYearS + "11";
            }
            if ((MonthS == chkYearS + "12") || MonthS == "12")
            {
                MonthDbName = "mdr_trade" + chkYearS + "12";
            }
            string SQL = string.Empty;

            // The name is escaped for use inside the quoted pattern. Any row returned means SHOW
            // TABLES found a matching table.
            SQL = "show tables like  '" + MySqlHelper.EscapeString(MonthDbName) + "'  ";
            // GetDataTable catches errors and returns an empty table, so a failed lookup also
            // leads to the CREATE branch.
            DataTable dt = GetDataTable(SQL);
            if (dt.Rows.Count == 0)
            {
                // Schema for one month: an auto-increment key, dates stored as YYYYMMDD integers,
                // and prices as decimal(8,2), which holds values up to 999999.99. write2MdrDB and
                // the grid query depend on these column names.
                SQL = " CREATE TABLE " + QuoteName(MonthDbName) + " (";
                SQL += " SERIES_SEQ_NBR  bigint(30) NOT NULL AUTO_INCREMENT ,";
                SQL += " TRADE_DATE  int(8) DEFAULT NULL,";
                SQL += " TRADE_TIME  int(6) DEFAULT NULL, ";
                SQL += " EXPIRATION_DATE  int(8) DEFAULT NULL,";
                SQL += " PUT_CALL_CODE  varchar(1) DEFAULT NULL,";
                SQL += " EXERCISE_PRICE  decimal(8, 2) DEFAULT NULL,";
                SQL += " TRADE_PRICE  decimal(8, 2) DEFAULT NULL,";
                SQL += " TRADE_SIZE  int(6) DEFAULT NULL,";
                SQL += " UNDERLYING_INSTRUMENT_PRICE  decimal(8, 2) DEFAULT NULL,";
                SQL += "  PRIMARY KEY(SERIES_SEQ_NBR )  )";
                ExecutestrSQL(SQL);
            }
            else
            {
                // Removes every row but keeps the table, so a later import starts from an empty
                // month.
                SQL = "delete from " + QuoteName(MonthDbName) + " ";
                ExecutestrSQL(SQL);
            }
            dt.Dispose( );
            // Called once for each month, so when the loop ends the grid shows the last month
            // table processed.
            fillDgView_mdr(MonthDbName) ;
        }
        private void btnDir_Click_1(object sender, EventArgs e)
        {
                // Both the delete and import buttons read the root folder from txtDirName, not
                // from the dialog.
                folderBrowserDialog_MDR.ShowDialog( );
                txtDirName.Text = folderBrowserDialog_MDR.SelectedPath;
        }
        /// <summary>
        /// Checks a trade time against every "start~end" entry in PerioditemList. Bounds are
        /// inclusive, and the loop stops at the first match. Example: with the entry "100~200", the
        /// times 100 and 200 pass and 201 fails. An entry with no '~' or with text that is not a
        /// number throws.
        /// </summary>
        private bool IsPeriod(int TRADE_TIMEi)
        {
            bool IsPeriodb = false;
            string[] itemArray = null;

            for (int i = 0; i < PerioditemList.Count && IsPeriodb == false; i++)
            {
                string item = PerioditemList[i];
                itemArray = item.Split('~');
                int TRADE_TIME_Start = Convert.ToInt32(itemArray[0]);
                int TRADE_TIME_End = Convert.ToInt32(itemArray[1]);
                if ( TRADE_TIMEi  >= TRADE_TIME_Start && TRADE_TIMEi <= TRADE_TIME_End)
                {
                    IsPeriodb = true;
                }
            }
            return IsPeriodb;

        }
        private void Form1_Load( object sender , EventArgs e )
        {

            // Sets the default expiry window to 12 months, which AppendData_Month turns into 360
            // days.
            txtExpiration.Text = "12";
            // Clears the designer's sample items, so only the windows read from period_trade.csv
            // are used.
            libperiod.Items.Clear( );
            string CurDir = Directory.GetCurrentDirectory( );
            string period_trade_FileName = Path.Combine(CurDir, "period_trade.csv");
            string item;
            string[] itemArray = null;
            // The reader is created before the try, so a missing period_trade.csv throws straight
            // out of Load.
            StreamReader objReader = new System.IO.StreamReader(period_trade_FileName);
            string strStart = string.Empty;
            string strEnd = string.Empty;
            string strPeriod = string.Empty;
            int n = 0;
            try
            {
                while ((item = objReader.ReadLine( )) != null)
                {
                    // Only the first two comma fields are used, and any further fields are
                    // ignored. A line with no comma, including a blank line, throws on index 1.
                    itemArray = item.Split(',');
                    strStart = itemArray[0];
                    strEnd = itemArray[1];
                    strPeriod = strStart + "~" + strEnd;
                    libperiod.Items.Add(strPeriod);
                    n++;
                }
            }
            finally
            {
                //Clean up!
                objReader.Close( );
            }

            // Selecting each index in turn makes SelectedItem return that entry, which is copied
            // into PerioditemList. The last entry is left selected.
            for (int i = 0; i < libperiod.Items.Count; i++)
            {
                libperiod.SelectedIndex = i;
                PerioditemList.Add(libperiod.SelectedItem.ToString( ) );
            }
            

            //  處理一下已年份做顯示的CheckBox
            // 讀取檔案讀檔中的年份集合 

            string CheckBox_Year_FileName = Path.Combine(CurDir, "CheckBox_Year.csv");
            item = string.Empty;
            // Each line of CheckBox_Year.csv becomes the text of one year check box, in file
            // order. That text is later used as the year folder name and as part of the table
            // name.
            objReader = new System.IO.StreamReader(CheckBox_Year_FileName);

            // Line numbers start at 1 so that the first line maps to chk01.
            n = 1;
            while ((item = objReader.ReadLine()) != null)
            {
                switch (n)
                {
                    case 1:
                        {
                            chk01.Text = item;
                            break;
                        }
                    case 2:
                        {
                            chk02.Text = item;
                            break;
                        }
                    case 3:
                        {
                            chk03.Text = item;
                            break;
                        }
                    case 4:
                        {
                            chk04.Text = item;
                            break;
                        }
                    case 5:
                        {
                            chk05.Text = item;
                            break;
                        }
                    case 6:
                        {
                            chk06.Text = item;
                            break;
                        }
                    case 7:
                        {
                            chk07.Text = item;
                            break;
                        }
                    case 8:
                        {
                            chk08.Text = item;
                            break;
                        }
                    case 9:
                        {
                            chk09.Text = item;
                            break;
                        }
                    case 10:
                        {
                            chk10.Text = item;
                            break;
                        }
                    case 11:
                        {
                            chk11.Text = item;
                            break;
                        }
                    case 12:
                        {
                            chk12.Text = item;
                            break;
                        }
                    case 13:
                        {
                            chk13.Text = item;
                            break;
                        }
                    case 14:
                        {
                            chk14.Text = item;
                            break;
                        }
                }
                n++;

            }

            //Clean up!
            objReader.Close();


        }

        /// <summary>
        /// Rebuilds mdr_trade_kt from mdr_trade, not from the month tables. For every distinct
        /// trade date, then every distinct expiry on that date, then every distinct strike, it sums
        /// TRADE_SIZE and inserts one row. Example: two rows for 20050103, expiry 20050119 and
        /// strike 1200, with sizes 5 and 3, produce one summary row with size 8. It runs one query
        /// per date, per date and expiry pair, and per full combination.
        /// </summary>
        private void btnCreateKT_Data_Click(object sender , EventArgs e )
        {
            string SQL = string.Empty; 
          

            // Emptying the table first means each run replaces the earlier summary instead of
            // adding to it.
            SQL = "delete from mdr_trade_kt";
            ExecutestrSQL(SQL) ;
            // 找出 DataTable中的 TRADE_DATE
            SQL = " select distinct(TRADE_DATE) from mdr_trade ";
            List<int> TradeList = new List<int>();
            DataTable dtK = GetDataTable(SQL);
            // With no rows the message appears and the loops below do nothing, but the completion
            // message and grid refresh still run.
            if (dtK.Rows.Count > 0)
            {
                for (int i = 0; i < dtK.Rows.Count; i++)
                {
                    TradeList.Add(Convert.ToInt32(dtK.Rows[i]["TRADE_DATE"].ToString()));
                }
               
            }
            else
            {
                MessageBox.Show("沒有發現資料!");
            }

            dtK.Dispose( );
            //依據  TRADE_DATE 迴圈去查詢不同的 EXPIRATION_DATE 
            for (int j = 0; j < TradeList.Count; j++)
            {
                int TRADE_DATEi = TradeList[j];
                List<int> ExperationList = new List<int>();
                SQL = " select distinct(EXPIRATION_DATE)  from mdr_trade ";
                SQL += " where TRADE_DATE = " + TRADE_DATEi + " ";
                SQL += " order by EXPIRATION_DATE ";
                ExecutestrSQL(SQL);
                // The expiries come back sorted, so the rows for each trade date are inserted in
                // expiry order.
                dtK = GetDataTable(SQL);
                if (dtK.Rows.Count > 0)
                {
                    for (int i = 0; i < dtK.Rows.Count; i++)
                    {
                        ExperationList.Add(Convert.ToInt32(dtK.Rows[i]["EXPIRATION_DATE"].ToString()));
                    }

                }
                else
                {
                    MessageBox.Show("沒有發現資料!");
                }

                dtK.Dispose();


                //依據  EXPIRATION_DATE 迴圈去查詢不同的 EXERCISE_PRICE 
                for (int k = 0; k < ExperationList.Count; k++)
                {
                    int EXPIRATION_DATEi = ExperationList[k];
                    SQL = " select distinct(EXERCISE_PRICE) from mdr_trade ";
                    SQL += " where TRADE_DATE = " + TRADE_DATEi + " ";
                    SQL += " and EXPIRATION_DATE = " + EXPIRATION_DATEi + " ";
                    dtK = GetDataTable(SQL);

                    List<double> EXERCISE_PRICEList = new List<double>();
                    if (dtK.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtK.Rows.Count; i++)
                        {
                            // Strikes are read back as text from the decimal column and parsed
                            // into doubles; the comparison below depends on this text.
                            EXERCISE_PRICEList.Add(Convert.ToDouble(dtK.Rows[i]["EXERCISE_PRICE"].ToString()));
                        }

                    }
                    else
                    {
                        MessageBox.Show("沒有發現資料!");
                    }

                    dtK.Dispose();

                    //依據  EXPIRATION_DATEi  EXERCISE_PRICEf 迴圈去查詢資料並
                    for (int L = 0; L < EXERCISE_PRICEList.Count; L++)
                    {
                        double EXERCISE_PRICEf = EXERCISE_PRICEList[L];
                        SQL = " select SUM(TRADE_SIZE) as TRADE_SIZESUM from mdr_trade ";
                        SQL += " where TRADE_DATE  = " + TRADE_DATEi + " ";
                        SQL += " and EXPIRATION_DATE = " + EXPIRATION_DATEi + " ";
                        // Strikes are compared after a round trip through double and invariant text.
                        // The decimal(8,2) column matches only when that text reproduces the
                        // stored value.
                        SQL += " and EXERCISE_PRICE  = " + EXERCISE_PRICEf.ToString(CultureInfo.InvariantCulture) + " ";
                        dtK = GetDataTable(SQL);
                        // An aggregate query returns one row even when nothing matches, so zero
                        // rows happens only when GetDataTable caught an error.
                        if (dtK.Rows.Count > 0)
                        {
                            // When the sum is NULL, the text is empty and Convert.ToInt32 throws.
                            int TRADE_SIZESUM =Convert.ToInt32( dtK.Rows[0]["TRADE_SIZESUM"].ToString() );
                            SQL = " insert into mdr_trade_kt ";
                            SQL += "(TRADE_DATE, EXPIRATION_DATE ,  EXERCISE_PRICE ";
                            SQL += "  ,TRADE_SIZE )";
                            SQL += " values ";
                            // The strike is written with invariant formatting, so a decimal point
                            // is used whatever the machine's culture.
                            SQL += "(   " + TRADE_DATEi + " , " + EXPIRATION_DATEi + "   ,  " + EXERCISE_PRICEf.ToString(CultureInfo.InvariantCulture) + " ";
                            SQL += "  , " + TRADE_SIZESUM + "  )";
                            ExecutestrSQL(SQL);
                        }
                        dtK.Dispose();
                    }
                }
            }



            MessageBox.Show("儲存KT資料完畢!");
            SQL = "select * from mdr_trade_kt ";
            dtK = GetDataTable(SQL);


            // The grid ends up showing the rebuilt summary table.
            dataGridView_mdr.DataSource = dtK;
            dtK.Dispose();


        }
        #region  用讀取而不更新DataBase
        /// <summary>
        ///  讀取SQL而不用更新DataBase
        /// </summary>
        /// <param name="SQL"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string SQL)
        {
            // Runs a query and returns its rows in a new DataTable owned by the caller. Errors
            // from opening, running or reading are caught: a message box is shown and the table is
            // returned empty or partly filled. Callers here treat zero rows as "no data".
            MySqlConnection conn = new MySqlConnection(ObnozoConnectionString);
            DataTable dt = new DataTable();
            try
            {
                conn.Open();
               
                MySqlCommand Cmd = new MySqlCommand(SQL, conn);
                MySqlDataReader myReader = Cmd.ExecuteReader();
                dt.Load(myReader);
                myReader.Close();
                Cmd.Dispose();
            }
            catch
            {
                MessageBox.Show("執行失敗!");
            }
            finally
            {
                conn.Close();
            }
            return dt;
        }
        #endregion
        #region  可更新DataBase 用在 insert update delete 的SQL
               /// <summary>
               ///  insert update delete 的SQL使用
               /// </summary>
               /// <param name="SQL"></param>
        public void ExecutestrSQL(string SQL)
        {
            MySqlConnection conn = new MySqlConnection(ObnozoConnectionString);
            // Open is outside the try, so connection failures throw to the caller. Only failures
            // while running the statement become a message box, and the caller continues as if the
            // statement succeeded.
            conn.Open();
            MySqlCommand Cmd = new MySqlCommand(SQL, conn);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                MessageBox.Show("執行失敗!");
            }
            finally
            {
                Cmd.Dispose();
                conn.Close();
            }

        }
        #endregion
        private void btnAppendDataByYear_Click(object sender, EventArgs e)
        {
         

            // For each checked box, in order from chk01 to chk14, lists the month subfolders of
            // root plus the box text and imports each one, then shows a message for that year. A
            // year folder that does not exist makes GetDirectories throw, which stops the
            // remaining years.
            string DirName = txtDirName.Text.Trim( );
            string newDirName = String.Empty;
            // An empty folder box skips all imports and shows the prompt instead.
            if (txtDirName.Text != String.Empty)
            {
                if (chk01.Checked)
                {
                    newDirName = DirName + Path.DirectorySeparatorChar + chk01.Text; 
                    string[] arrayDir = Directory.GetDirectories(newDirName) ;
                    foreach (string MonthDirS in arrayDir)
                    {
                        // The year text is trimmed here so that it matches the month names in
                        // AppendData_Month and forms the table name.
                        AppendData_Month(chk01.Text.Trim() ,MonthDirS);
                    }
                    MessageBox.Show(chk01.Text + " 年 資料檢出完畢 ! ");
                }
                if (chk02.Checked)
                {
                    newDirName = DirName + Path.DirectorySeparatorChar + chk02.Text;
                    string[] arrayDir = Directory.GetDirectories(newDirName);
                    foreach (string MonthDirS in arrayDir)
                    {
                        AppendData_Month(chk02.Text.Trim(), MonthDirS);
                    }
                    MessageBox.Show(chk02.Text + " 年 資料檢出完畢 ! ");
                }
                if (chk03.Checked)
                {
                    newDirName = DirName + Path.DirectorySeparatorChar + chk03.Text;
                    string[] arrayDir = Directory.GetDirectories(newDirName);
                    foreach (string MonthDirS in arrayDir)
                    {
                        AppendData_Month(chk03.Text.Trim(), MonthDirS);
                    }
                    MessageBox.Show(chk03.Text + " 年 資料檢出完畢 ! ");
                }
                if (chk04.Checked)
                {
                    newDirName = DirName + Path.DirectorySeparatorChar + chk04.Text;
                    string[] arrayDir = Directory.GetDirectories(newDirName);
                    foreach (string MonthDirS in arrayDir)
                    {
                        AppendData_Month(chk04.Text.Trim(), MonthDirS);
                    }
                    MessageBox.Show(chk04.Text + " 年 資料檢出完畢 ! ");
                }
                if (chk05.Checked)
                {
                    newDirName = DirName + Path.DirectorySeparatorChar + chk05.Text;
                    string[] arrayDir = Directory.GetDirectories(newDirName);
                    foreach (string MonthDirS in arrayDir)
                    {
                        AppendData_Month(chk05.Text.Trim(), MonthDirS);
                    }
                    MessageBox.Show(chk05.Text + " 年 資料檢出完畢 ! ");
                }
                if (chk06.Checked)
                {
                    newDirName = DirName + Path.DirectorySeparatorChar + chk06.Text;
                    string[] arrayDir = Directory.GetDirectories(newDirName);
                    foreach (string MonthDirS in arrayDir)
                    {
                        AppendData_Month(chk06.Text.Trim(), MonthDirS);
                    }
                    MessageBox.Show(chk06.Text + " 年 資料檢出完畢 ! ");
                }
                if (chk07.Checked)
                {
                    newDirName = DirName + Path.DirectorySeparatorChar + chk07.Text;
                    string[] arrayDir = Directory.GetDirectories(newDirName);
                    foreach (string MonthDirS in arrayDir)
                    {
                        AppendData_Month(chk07.Text.Trim(), MonthDirS);
                    }
                    MessageBox.Show(chk07.Text + " 年 資料檢出完畢 ! ");
                }
                if (chk08.Checked)
                {
                    newDirName = DirName + Path.DirectorySeparatorChar + chk08.Text;
                    string[] arrayDir = Directory.GetDirectories(newDirName);
                    foreach (string MonthDirS in arrayDir)
                    {
                        AppendData_Month(chk08.Text.Trim(), MonthDirS);
                    }
                    MessageBox.Show(chk08.Text + " 年 資料檢出完畢 ! ");
                }
                if (chk09.Checked)
                {
                    newDirName = DirName + Path.DirectorySeparatorChar + chk09.Text;
                    string[] arrayDir = Directory.GetDirectories(newDirName);
                    foreach (string MonthDirS in arrayDir)
                    {
                        AppendData_Month(chk09.Text.Trim(), MonthDirS);
                    }
                    MessageBox.Show(chk09.Text + " 年 資料檢出完畢 ! ");
                }
                if (chk10.Checked)
                {
                    newDirName = DirName + Path.DirectorySeparatorChar + chk10.Text;
                    string[] arrayDir = Directory.GetDirectories(newDirName);
                    foreach (string MonthDirS in arrayDir)
                    {
                        AppendData_Month(chk10.Text.Trim(), MonthDirS);
                    }
                    MessageBox.Show(chk10.Text + " 年 資料檢出完畢 ! ");
                }
                if (chk11.Checked)
                {
                    newDirName = DirName + Path.DirectorySeparatorChar + chk11.Text;
                    string[] arrayDir = Directory.GetDirectories(newDirName);
                    foreach (string MonthDirS in arrayDir)
                    {
                        AppendData_Month(chk11.Text.Trim(), MonthDirS);
                    }
                    MessageBox.Show(chk11.Text + " 年 資料檢出完畢 ! ");
                }
                if (chk12.Checked)
                {
                    newDirName = DirName + Path.DirectorySeparatorChar + chk12.Text;
                    string[] arrayDir = Directory.GetDirectories(newDirName);
                    foreach (string MonthDirS in arrayDir)
                    {
                        AppendData_Month(chk12.Text.Trim(), MonthDirS);
                    }
                    MessageBox.Show(chk12.Text + " 年 資料檢出完畢 ! ");
                }
                if (chk13.Checked)
                {
                    newDirName = DirName + Path.DirectorySeparatorChar + chk13.Text;
                    string[] arrayDir = Directory.GetDirectories(newDirName);
                    foreach (string MonthDirS in arrayDir)
                    {
                        AppendData_Month(chk13.Text.Trim(), MonthDirS);
                    }
                    MessageBox.Show(chk13.Text + " 年 資料檢出完畢 ! ");
                }
                if (chk14.Checked)
                {
                    newDirName = DirName + Path.DirectorySeparatorChar + chk14.Text;
                    string[] arrayDir = Directory.GetDirectories(newDirName);
                    foreach (string MonthDirS in arrayDir)
                    {
                        AppendData_Month(chk14.Text.Trim(), MonthDirS);
                    }
                    MessageBox.Show(chk14.Text + " 年 資料檢出完畢 ! ");
                }
                // Shown after all the checked years have been processed.
                MessageBox.Show("轉換完成!");
            }
            else
            {
                MessageBox.Show("沒指定資料存放位置!");
            }
        }
        /// <summary>
        /// 讀取某年份某月份資料夾內的 csv 檔並寫入該月份的資料表
        /// </summary>
        /// <param name="chkYearS"></param>
        /// <param name="MonthDirS"></param>
        private void AppendData_Month(string chkYearS, string MonthDirS)
        {
            // Derives the month table from the folder name, using the same mapping as
            // DeleteMonthDataBase. It then reads every CSV in the folder, keeps lines that start
            // with "T" and pass the expiry and time-window filters, and inserts each one through
            // write2MdrDB. The table must already exist.
            int i = MonthDirS.LastIndexOf(Path.DirectorySeparatorChar);
            string MonthS = MonthDirS.Substring(i + 1, MonthDirS.Length - i - 1);
            string MonthDbName = string.Empty;

            if ((MonthS == chkYearS + "01") || MonthS == "01" || MonthS == "1")
            {
                MonthDbName = "mdr_trade" + chkYearS + "01";
            }
            if ((MonthS == chkYearS + "02") || MonthS == "02" || MonthS == "2")
            {
                MonthDbName = "mdr_trade" + chkYearS + "02";
            }
            if ((MonthS == chkYearS + "03") || MonthS == "03" || MonthS == "3")
            {
                MonthDbName = "mdr_trade" + chkYearS + "03";
            }
            if ((MonthS == chkYearS + "04") || MonthS == "04" || MonthS == "4")
            {
                MonthDbName = "mdr_trade" + chkYearS + "04";
            }
            if ((MonthS == chkYearS + "05") || MonthS == "05" || MonthS == "5")
            {
                MonthDbName = "mdr_trade" + chkYearS + "05";
            }
            if ((MonthS == chkYearS + "06") || MonthS == "06" || MonthS == "6")
            {
                MonthDbName = "mdr_trade" + chkYearS + "06";
            }
            if ((MonthS == chkYearS + "07") || MonthS == "07" || MonthS == "7")
            {
                MonthDbName = "mdr_trade" + chkYearS + "07";
            }
            if ((MonthS == chkYearS + "08") || MonthS == "08" || MonthS == "8")
            {
                MonthDbName = "mdr_trade" + chkYearS + "08";
            }
            if ((MonthS == chkYearS + "09") || MonthS == "09" || MonthS == "9")
            {
                MonthDbName = "mdr_trade" + chkYearS + "09";
            }
            if ((MonthS == chkYearS + "10") || MonthS == "10" )
            {
                MonthDbName = "mdr_trade" + chkYearS + "10";
            }
            if ((MonthS == chkYearS + "11") || MonthS == "11" )
            {
                MonthDbName = "mdr_trade" + chkYearS + "11";
            }
            if ((MonthS == chkYearS + "12") || MonthS == "12")
            {
                MonthDbName = "mdr_trade" + chkYearS + "12";
            }



            //取得 兩年度和   某月份的 資料夾 的所有的檔案名稱
            //讀取指定類別的檔案 
            string[] fileArray = Directory.GetFiles(MonthDirS, "*.csv");

            // These are zero-based column positions in a trade line. The expiry date comes from
            // column 6.
            int TRADE_DATE_p = 1;
            int TRADE_TIME_p = 2;
            int EXPIRATION_DATE_p = 6;
            int PUT_CALL_CODE_p = 7;
            int EXERCISE_PRICE_p = 8;
            int TRADE_PRICE_p = 9;
            int TRADE_SIZE_p = 10;
            int UNDERLYING_INSTRUMENT_PRICE_p = 13;
            string dataType = string.Empty;
            int TRADE_DATE = 0;
            int TRADE_TIME = 0;
            int EXPIRATION_DATE = 0;
            string PUT_CALL_CODE = string.Empty;
            double EXERCISE_PRICE = 0;
            double TRADE_PRICE = 0;
            int TRADE_SIZE = 0;
            double UNDERLYING_INSTRUMENT_PRICE = 0;
            string item;
            // This value is a number of days. The default of 12 months gives 360. Text that is
            // not a number, or that exceeds the Int16 range, throws here.
            int ExpirationDays = Convert.ToInt16(txtExpiration.Text) * 30;
            // Files are handled in the order GetFiles returns them, and each file line by line.
            foreach (string fileName in fileArray)
            {
             
                StreamReader objReader = new System.IO.StreamReader(fileName);
                try
                {
                    while ((item = objReader.ReadLine()) != null)
                    {
                        // Trimming first means leading spaces do not hide the "T" marker, and an
                        // empty line has no type and is skipped.
                        item = item.Trim();
                        dataType = item.Length > 0 ? item.Substring(0, 1) : string.Empty;
                        // Only lines that begin with "T" are parsed; header and other record lines
                        // are ignored.
                        if (dataType == "T")
                        {
                            // A trade line with fewer than 14 fields throws when column 13 is read.
                            string[] itemArray = item.Split(',');
                            EXPIRATION_DATE = Convert.ToInt32(itemArray[EXPIRATION_DATE_p]);
                            TRADE_DATE = Convert.ToInt32(itemArray[TRADE_DATE_p]);
                            // Expiry and trade dates are read first so that lines outside the
                            // window are rejected before their other fields are parsed.
                            double DiffDays = DiffDaysBetween2Date(EXPIRATION_DATE, TRADE_DATE);
                            // Example: expiry 20050321 and trade 20050301 give 20 days, which
                            // passes the default limit of 360. A negative difference, where the
                            // trade is after expiry, also passes this test.
                            if (DiffDays <= ExpirationDays)
                            {
                                TRADE_TIME = Convert.ToInt32(itemArray[TRADE_TIME_p]);

                                // The time is parsed only after the date test passes, so a
                                // malformed time on a rejected line never throws.
                                if (IsPeriod(TRADE_TIME))
                                {

                                    PUT_CALL_CODE = itemArray[PUT_CALL_CODE_p];
                                    // Prices are parsed with the invariant culture, so a decimal
                                    // point is expected whatever the machine's locale.
                                    EXERCISE_PRICE = Convert.ToDouble(itemArray[EXERCISE_PRICE_p], CultureInfo.InvariantCulture);
                                    TRADE_PRICE = Convert.ToDouble(itemArray[TRADE_PRICE_p], CultureInfo.InvariantCulture);
                                    TRADE_SIZE = Convert.ToInt32(itemArray[TRADE_SIZE_p]);
                                    UNDERLYING_INSTRUMENT_PRICE = Convert.ToDouble(itemArray[UNDERLYING_INSTRUMENT_PRICE_p], CultureInfo.InvariantCulture);
                               
                                    // One insert per kept line. The key is auto-increment, so
                                    // importing the same file twice stores every row twice unless
                                    // the month was first emptied with the delete button.
                                    write2MdrDB(MonthDbName, TRADE_DATE, TRADE_TIME, EXPIRATION_DATE, PUT_CALL_CODE, EXERCISE_PRICE, TRADE_PRICE, TRADE_SIZE, UNDERLYING_INSTRUMENT_PRICE);
                                
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // The file is closed even when a parse error is thrown, but that error still
                    // ends the whole import, and rows already inserted stay in the table.
                    objReader.Close();
                }
            }



        } 
        /// <summary>
        ///  刪除勾選年份的資料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click( object sender , EventArgs e  )
        {
            // Requires a folder before deleting. Each checked year is handed over as untrimmed box
            // text and processed in box order, and each year shows its own completion message.
            if (txtDirName.Text !=  string.Empty)
            {
                if (chk01.Checked)
                {
                    DeleteMonthDataBase_ByYear(chk01.Text);
                }
               if (chk02.Checked)
                {
                    DeleteMonthDataBase_ByYear(chk02.Text);
                }
                if (chk03.Checked)
                {
                    DeleteMonthDataBase_ByYear(chk03.Text);
                }
                if (chk04.Checked)
                {
                    DeleteMonthDataBase_ByYear(chk04.Text);
                }
                if (chk05.Checked)
                {
                    DeleteMonthDataBase_ByYear(chk05.Text);
                }
                if (chk06.Checked)
                {
                    DeleteMonthDataBase_ByYear(chk06.Text);
                }
                if (chk07.Checked)
                {
                    DeleteMonthDataBase_ByYear(chk07.Text);
                }
                if (chk08.Checked)
                {
                    DeleteMonthDataBase_ByYear(chk08.Text);
                }
                if (chk09.Checked)
                {
                    DeleteMonthDataBase_ByYear(chk09.Text);
                }
                if (chk10.Checked)
                {
                    DeleteMonthDataBase_ByYear(chk10.Text);
                }
                if (chk11.Checked)
                {
                    DeleteMonthDataBase_ByYear(chk11.Text);
                }
                if (chk12.Checked)
                {
                    DeleteMonthDataBase_ByYear(chk12.Text);
                }
                if (chk13.Checked)
                {
                    DeleteMonthDataBase_ByYear(chk13.Text);
                }
                if (chk14.Checked)
                {
                    DeleteMonthDataBase_ByYear(chk14.Text);
                }
            }
            else
            {
                MessageBox.Show("請先選擇 指定的資料夾!");
            }

        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The text box gives the year and month, so "200501" selects the table
            // mdr_trade200501. A table that does not exist makes fillDgView_mdr throw.
            string dataDbName = "mdr_trade" + txtMonthDisplay.Text.Trim() ;
            fillDgView_mdr(dataDbName);
        }
    }
}
