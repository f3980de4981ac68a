/*
 * Shows the results of one SQL command in a read-only grid whose first column, RecNo, holds a
 * 1-based running record number, with an optional info panel for row count and timings below it.
 * ExecuteWithReader builds the columns from an open SqlDataReader and tags each one by data type,
 * so a header click can sort through RowComparer as numbers, dates or text. Selection is shared
 * with other views by record number: cell moves by the user raise OnRecordChanged, and
 * SelectRecord or DoSelectRecord select a record by its number, with fInternal suppressing the
 * echo event. Context menu actions save or copy the grid, show one cell's text, and jump to a
 * column by number or name, while SetInfo writes the current row and column into the group box
 * caption.
 */
using System;
using System.Collections;
using System.Collections.Generic; 
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace SQLAdministration
{
    public partial class SQLDBResult : UserControl
    {
        /// <summary>
        /// Connection values are only stored and read back in this class; _server and _database are
        /// shown in the group box caption and _sql in the hover tooltip.
        /// </summary>
        string _server = "";
        string _dbUser = "";
        string _dbPassword = "";
        string _database = "";
        string _sql = "";
        /// <summary>
        /// When true, ExecuteWithReader opens the info panel after loading; the showInfo setter
        /// also syncs the panel immediately.
        /// </summary>
        bool _showInfo = false;
        int _resultNo = 0;
        /// <summary>
        /// Read only while ExecuteWithReader builds columns, so changing it later does not restyle
        /// columns already created.
        /// </summary>
        bool _WrapText = true;
        /// <summary>
        /// True while DoSelectRecord changes the selection, so DataGV_CellEnter raises no
        /// OnRecordChanged for programmatic moves and linked views do not bounce events back and
        /// forth.
        /// </summary>
        private bool fInternal = false;
        /// <summary>
        /// OrderOfSort and oldcol remember the last sorted column and direction so a second click
        /// on the same header reverses it.
        /// </summary>
        System.Windows.Forms.SortOrder OrderOfSort = System.Windows.Forms.SortOrder.Ascending;
        int oldcol = 0;
        /// <summary>
        /// Created on the first hover over the group box and reused afterwards.
        /// </summary>
        ToolTip tt = null;
        /// <summary>
        /// aRecno is the text of the RecNo cell; aColNo is a grid column index, or -1 when a whole
        /// row is selected.
        /// </summary>
        public delegate void OnRecordChangedEvent(string aRecno, int aColNo);

        
        public SQLDBResult()
        {
            InitializeComponent();

        }
        
        public bool WrapText
        {
            get { return _WrapText; }
            set { _WrapText=value;}

        }
        public int ResultNo
        {
            get { return _resultNo; }
            set {_resultNo=value;}
        }

        /// <summary>
        /// Unforced selection: it leaves the grid alone when exactly one cell is already selected
        /// inside the requested record.
        /// </summary>
        public void SelectRecord(string aRecno, int aColNo)
        {
            DoSelectRecord(aRecno,aColNo,false);
        }

        /// <summary>
        /// Walks every row comparing the RecNo cell text with aRecno; a match is selected (whole
        /// row when aColNo is negative, otherwise the single cell) and scrolled into view, and
        /// every other row is deselected.
        /// </summary>
        public void DoSelectRecord(string aRecno, int aColNo,bool aForced)
        {
            
            fInternal = true;
            try
            {
                bool vSelect =true;
                // With more than one selected cell the selection is always redone; with exactly
                // one cell already in the target record nothing changes, so the user's chosen
                // column is kept.
                if (!aForced )
                {
                    if (DataGV.SelectedCells.Count > 1) vSelect = true; 
                    else if ((DataGV.SelectedCells.Count==1)   && (DataGV.Rows[DataGV.SelectedCells[0].RowIndex].Cells[0].Value.Equals(aRecno))) vSelect = false;
                }
                
                if (vSelect)
                {
                    foreach (DataGridViewRow tri in DataGV.Rows)
                    {
                        if (tri.Cells[0].Value.ToString().Equals(aRecno))
                        {
                            if (aColNo < 0) tri.Selected = true;
                            // Scrolls so the row sits near the middle of the view: row index 50
                            // with 20 rows displayed gives first displayed row 40, while row index
                            // 5 gives 5 - 10, clamped to 0.
                            DataGV.FirstDisplayedScrollingRowIndex = (tri.Index - DataGV.DisplayedRowCount(true)/2 >=0 ? tri.Index-DataGV.DisplayedRowCount(true)/2 : 0);
                            if (!(aColNo < 0))
                            {
                                // Centers the column the same way: column 12 with 6 columns
                                // displayed makes column 9 the first visible one.
                                DataGV.FirstDisplayedScrollingColumnIndex = (aColNo - DataGV.DisplayedColumnCount(true)/2 >= 0 ? aColNo - DataGV.DisplayedColumnCount(true)/2 : 0);
                                tri.Cells[aColNo].Selected = true;
                            }
                          }
                        else 
                            tri.Selected = false;
                    }
                }
            }
            finally
            {
                // Reset in finally so a failed selection cannot leave CellEnter events suppressed.
                fInternal = false;
            }
        }

        /// <summary>
        /// Raised from DataGV_CellEnter for user-driven cell and row changes.
        /// </summary>
        public event OnRecordChangedEvent OnRecordChanged;

        /// <summary>
        /// Setting it also updates the menu check mark and shows or hides the splitter and info
        /// panel together.
        /// </summary>
        public bool showInfo
        {
            get { return _showInfo; }
            set
            {
                _showInfo = value;
                showInfoToolStripMenuItem.Checked = _showInfo;
                splitter.Visible = showInfoToolStripMenuItem.Checked;
                InfoPnl.Visible = showInfoToolStripMenuItem.Checked;
            }
        }

        public string server
        {
            get { return _server; }
            set { _server = value; }
        }

        public string dbUser
        {
            get { return _dbUser; }
            set { _dbUser = value; }
        }

        public string dbPassword
        {
            get { return _dbPassword; }
            set { _dbPassword = value; }
        }

        public string database
        {
            get { return _database; }
            set { _database = value; }
        }

        public string sql
        {
            get { return _sql; }
            set { _sql = value; }
        }

        /// <summary>
        /// Replaces the whole grid with a single "Error" column holding one row with the exception
        /// message, or a fallback text when e is null; the info panel is left unchanged.
        /// </summary>
        public void ShowException(Exception e)
        {
           GB.Text = "Server : " + _server + ", Database : " + _database;
           DataGV.Rows.Clear();
           DataGV.ColumnCount=1;
           DataGV.Columns[0].Name = "Error";
           DataGV.Columns[0].Width = 350;

           
           string[] data = new string[1]; 

           if (e != null)
           {
               data[0] = e.Message;
           }
           else
           {
               data[0] = "Unspecified error occured";
           }
           DataGV.Rows.Add(data);



        }

        /// <summary>
        /// The reader must already be positioned on its first record, because the loop reads values
        /// before calling Read. Timings: Open = fetch start minus vStart, Fetch = fetch end minus
        /// vOpen, Total = fetch end minus vStart, all in milliseconds. Returns true whenever it
        /// completes.
        /// </summary>
        public bool ExecuteWithReader(SqlDataReader oSqlReader, DateTime vOpen, DateTime vStart)
        {
            
            GB.Text = "Server : " + _server + ", Database : " + _database;

            bool fScan = true;

            // Serves as both the next RecNo and the first-pass flag; after the loop it equals
            // fetched rows plus one.
            int Rows = 1;

            DateTime vFetchStart = System.DateTime.Now;
            DataGV.SuspendLayout();
            try
            {

                while (fScan)
                {
                    // Columns are built on the first pass even when the reader has no rows, so an
                    // empty result still shows its column headers.
                    if (Rows == 1)
                    {
                        DataGV.Rows.Clear();
                        // One extra column in front of the reader's fields holds RecNo.
                        DataGV.ColumnCount = oSqlReader.FieldCount + 1;
                        DataGV.Columns[0].Name = "RecNo";
                        DataGV.Columns[0].Width = 60;
                        DataGV.Columns[0].SortMode = DataGridViewColumnSortMode.Programmatic;
                        // Tag "3" makes RecNo sort as an integer instead of as text, so 10 sorts
                        // after 9.
                        DataGV.Columns[0].Tag = "3";
                        
                        if (WrapText)
                           DataGV.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;


                        for (int z = 0; z < oSqlReader.FieldCount; z++)
                        {
                            if (WrapText)
                                DataGV.Columns[z+1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                            DataGV.Columns[z + 1].SortMode = DataGridViewColumnSortMode.Programmatic;    
                            // Unnamed fields get "Field" plus the zero-based field index, so an
                            // unnamed third field becomes "Field2".
                            if (oSqlReader.GetName(z).Length > 0)
                                DataGV.Columns[z + 1].Name = oSqlReader.GetName(z);
                            else
                                DataGV.Columns[z + 1].Name = "Field" + z.ToString();

                            // Sort tags used by RowComparer: "2" date, "3" integer, "4" decimal or
                            // double; any other type stays untagged and sorts as case-insensitive
                            // text.
                            string vT=oSqlReader.GetFieldType(z).Name;

                            switch (vT)
                            {
                                case "Int16":
                                case "Int":
                                case "Int32":
                                case "Int64":
                                    DataGV.Columns[z + 1].Tag = "3";
                                    DataGV.Columns[z + 1].Width = 60;
                                    break;

                                case "Date":
                                case "DateTime":
                                    DataGV.Columns[z + 1].Tag = "2";
                                    DataGV.Columns[z + 1].Width = 80;
                                    break;

                                case "Decimal":
                                case "Double":
                                    DataGV.Columns[z + 1].Tag = "4";
                                    DataGV.Columns[z + 1].Width = 75;
                                    break;

                                default:
                                    DataGV.Columns[z + 1].Width = 120;
                                    break;
                            }                           
                        }

                    }
                    // Every value is stored as its ToString text; RowComparer parses that text
                    // back when it sorts.
                    if (oSqlReader.HasRows)
                    {
                        string[] data = new string[oSqlReader.FieldCount + 1];
                        data[0] = Rows.ToString();
                        for (int z = 0; z < oSqlReader.FieldCount; z++)
                        {
                            data[z + 1] = oSqlReader.GetValue(z).ToString();
                        }

                        DataGV.Rows.Add(data);
                        Rows++;
                        // Read returns false after the last record, which ends the loop.
                        fScan = oSqlReader.Read();
                       
                    }
                    else
                        fScan = false;

                }

                // Only one column exists when the reader had no fields at all (a command without a
                // result set), since otherwise FieldCount + 1 is at least 2; the grid then shows a
                // single status row instead of timing info.
                if ((!oSqlReader.HasRows) && (DataGV.Columns.Count==1))
                {
                    DataGV.Rows.Clear();
                    DataGV.ColumnCount = 1;
                    DataGV.Columns[0].Name = "Result";
                    DataGV.Columns[0].Width = 350;
                    string[] data = new string[1]; 
                    if (oSqlReader.RecordsAffected > 0) 
                        data[0] = oSqlReader.RecordsAffected.ToString() + " rows affected";
                    else
                        data[0] = "Done (No errors reported)";

                    DataGV.Rows.Add(data);
                }
                else
                {
                    DateTime vFetchEnd = System.DateTime.Now;
                    // Info items are appended without clearing, so each call on the same control
                    // adds another set of entries.
                    ListViewItem lvi = InfoLV.Items.Add("Rows affected");
                    int v = 0;
                    // RecordsAffected is -1 for a plain SELECT, so the fetched count is used: 25
                    // rows fetched leaves Rows at 26, giving 25.
                    if (oSqlReader.RecordsAffected > 0)
                        v = oSqlReader.RecordsAffected;
                    else
                        v = (Rows - 1);

                    lvi.SubItems.Add(v.ToString()); ;

                    lvi = InfoLV.Items.Add("Open time");
                    lvi.SubItems.Add((vFetchStart - vStart).TotalMilliseconds.ToString("0"));

                    lvi = InfoLV.Items.Add("Fetch time");
                    lvi.SubItems.Add((vFetchEnd - vOpen).TotalMilliseconds.ToString("0"));

                    lvi = InfoLV.Items.Add("Total time");
                    lvi.SubItems.Add((vFetchEnd - vStart).TotalMilliseconds.ToString("0"));

                    lvi = InfoLV.Items.Add("Columncount");
                    lvi.SubItems.Add(DataGV.Columns.Count.ToString());
                    

                    // Caption summary of the same figures, with times in whole milliseconds.
                    InfoGB.Text = "Info (Rows: " +  v.ToString()+ ", Open: " + (vFetchStart - vStart).TotalMilliseconds.ToString("0") + ", Total:" + (vFetchEnd - vStart).TotalMilliseconds.ToString("0") + ")";
                }

                // Only shows the panel; it never hides a panel the user already opened.
                if (_showInfo)
                {
                    showInfoToolStripMenuItem.Checked = true;
                    splitter.Visible = showInfoToolStripMenuItem.Checked;
                    InfoPnl.Visible = showInfoToolStripMenuItem.Checked;

                }
            }
            finally
            {
                DataGV.ResumeLayout();
            }
            timer1.Enabled=false;
            return true;

        }
        private void SQLDBResult_Load(object sender, EventArgs e)
        {

        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Writes column names (including RecNo) as a header line, then one line per row; every
        /// line ends with a trailing comma. Values containing a comma, quote, CR or LF are quoted
        /// with inner quotes doubled, so say "hi" becomes "say ""hi""". Header names are written
        /// unquoted. Nothing is written if the dialog is cancelled.
        /// </summary>
        private void SaveResult()
        {
            if (saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                using (TextWriter tw = new StreamWriter(saveFileDlg.FileName))
                {

                    string s = "";
                    foreach (DataGridViewColumn tri in DataGV.Columns)
                    {
                        s = s + tri.Name + ",";
                    }
                    tw.WriteLine(s);
                    foreach (DataGridViewRow tri in DataGV.Rows)
                    {
                        s = "";
                        DataGridViewCellCollection cc = tri.Cells;
                        foreach (DataGridViewCell tri2 in cc)
                        {
                            string v = tri2.Value.ToString();
                            if (v.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                                v = "\"" + v.Replace("\"", "\"\"") + "\"";
                            s = s + v + ",";
                        }

                        tw.WriteLine(s);
                    }
                }

            }
        }
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
           SaveResult();
        }

        /// <summary>
        /// Toggles panel visibility directly; _showInfo keeps its old value, so the next
        /// ExecuteWithReader applies it again.
        /// </summary>
        private void showInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showInfoToolStripMenuItem.Checked = !showInfoToolStripMenuItem.Checked;
            splitter.Visible = showInfoToolStripMenuItem.Checked;
            InfoPnl.Visible = showInfoToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Wired to both CellEnter and RowEnter. Reports -1 as the column when exactly one full row
        /// is selected, otherwise the entered column, and stays silent while fInternal is set.
        /// </summary>
        private void DataGV_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
           if ((DataGV.SelectedCells.Count >0) && (!fInternal))
            {
               if (DataGV.SelectedRows.Count == 1)
               {
                   if (OnRecordChanged != null) OnRecordChanged(DataGV.Rows[e.RowIndex].Cells[0].Value.ToString(), -1);
                }
               else
               {
                   if (OnRecordChanged!=null) OnRecordChanged(DataGV.Rows[e.RowIndex].Cells[0].Value.ToString(), e.ColumnIndex);
                }
            }
        }

        private void DataGV_SortCompare_1(object sender, DataGridViewSortCompareEventArgs e)
        {
           
        }
        
        /// <summary>
        /// Orders two grid rows by one column's text, parsed according to the column tag; within
        /// typed columns, empty values sort after non-empty ones in ascending order.
        /// </summary>
        class RowComparer : IComparer
        {


            /// <summary>
            /// Static, so every RowComparer shares it; each constructor overwrites it, and
            /// SortOrder.None keeps whatever value the previous comparer set.
            /// </summary>
            static int sortOrderModifier = 1;

          
            object fTag;
            int fcolumn = 0;

            System.Collections.CaseInsensitiveComparer ObjectCompare;

            public RowComparer(System.Windows.Forms.SortOrder sortOrder, int column,
                object tag)
            {
                ObjectCompare = new System.Collections.CaseInsensitiveComparer();
               

                if (sortOrder == System.Windows.Forms.SortOrder.Descending)
                {
                    sortOrderModifier = -1;
                }
                else if (sortOrder == System.Windows.Forms.SortOrder.Ascending)
                {
                    sortOrderModifier = 1;
                }
                fcolumn = column;
                fTag = tag;
            }

            public int Compare(object ax, object ay)
            {
         
                DataGridViewRow DataGridViewRow1 = (DataGridViewRow)ax;
                DataGridViewRow DataGridViewRow2 = (DataGridViewRow)ay;

                // Try to sort based on the cells in the current column.
                int CompareResult;
                decimal dx, dy;


                string x = DataGridViewRow1.Cells[fcolumn].Value.ToString();
                string y = DataGridViewRow2.Cells[fcolumn].Value.ToString() ;

                if (fTag == null)
                {
                    CompareResult = ObjectCompare.Compare(x,y);
                }
                else
                {
                    
                    if (fTag.Equals("2"))
                    {
                        // An empty value compares greater than a non-empty one, so blanks go last
                        // ascending and first descending once the result is multiplied by
                        // sortOrderModifier.
                        if ((x.Length <= 0) || (y.Length <= 0))
                        {
                            if ((x.Length <= 0) && (y.Length > 0))
                                CompareResult = 1;
                            else if ((x.Length > 0) && ( y.Length <= 0))
                                CompareResult = -1;
                            else
                                CompareResult = 0;
                        }
                        else
                            CompareResult = ObjectCompare.Compare(Convert.ToDateTime(x), Convert.ToDateTime(y));
                    }
                    else if (fTag.Equals("3"))
                    {
                        if ((x.Length <= 0) || (y.Length <= 0))
                        {
                            if ((x.Length <= 0) && (y.Length > 0))
                                CompareResult = 1;
                            else if ((x.Length > 0) && (y.Length <= 0))
                                CompareResult = -1;
                            else
                                CompareResult = 0;
                        }
                        else
                            CompareResult = Convert.ToInt64(x).CompareTo(Convert.ToInt64(y));
                    }
                    else if (fTag.Equals("4"))
                    {
                        if ((x.Length <= 0) || (y.Length <= 0))
                        {
                            if ((x.Length <= 0) && (y.Length > 0))
                                CompareResult = 1;
                            else if ((x.Length > 0) && (y.Length <= 0))
                                CompareResult = -1;
                            else
                                CompareResult = 0;
                        }
                        else if (Decimal.TryParse(x, out dx) && Decimal.TryParse(y, out dy))
                            CompareResult = Decimal.Compare(dx, dy);
                        else // - a Double in exponent notation
                            CompareResult = Convert.ToDouble(x).CompareTo(Convert.ToDouble(y));
                    }
                    else
                        CompareResult = ObjectCompare.Compare(x, y);
                    
                }


                // Multiplying by -1 reverses every comparison for a descending sort.
                return CompareResult * sortOrderModifier;
            }

        }

        /// <summary>
        /// A click on the same header flips the direction; a click on a new column starts ascending
        /// and records it as oldcol. The column's Tag selects how RowComparer parses values.
        /// </summary>
        private void DataGV_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            
            if (oldcol == e.ColumnIndex)
            {
                if (OrderOfSort == System.Windows.Forms.SortOrder.Ascending)
                    OrderOfSort = System.Windows.Forms.SortOrder.Descending;
                else
                    OrderOfSort = System.Windows.Forms.SortOrder.Ascending;
            }
            else
            {
                OrderOfSort = System.Windows.Forms.SortOrder.Ascending;
                oldcol = e.ColumnIndex;

            }
           
             
            DataGV.Sort(new RowComparer(OrderOfSort,oldcol,DataGV.Columns[oldcol].Tag));
        }

        /// <summary>
        /// Shows the stored SQL text over the group box on hover.
        /// </summary>
        private void GB_MouseHover(object sender, EventArgs e)
        {
            if (tt == null) tt = new ToolTip();
            tt.SetToolTip(GB, "SQL:");
            tt.Show(_sql, GB);
        }

        private void DataGV_MouseHover(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Opens the cell's full text in a dialog only when exactly one cell is selected; otherwise
        /// the menu item does nothing.
        /// </summary>
        private void showFieddataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DataGV.SelectedCells.Count == 1)
            {
                InfoDlg d = new InfoDlg();
                d.Text = "Fieldinfo";
                d.Info = DataGV.SelectedCells[0].Value.ToString();
                d.ShowDialog();
                
            }
            
        }

       /// <summary>
       /// Builds comma-separated text of headers and all rows for the clipboard; unlike SaveResult,
       /// values are not quoted, and every line ends with a separator.
       /// </summary>
       private void copyToolStripMenuItem1_Click(object sender, EventArgs e)
        {

           string s = "";
                foreach (DataGridViewColumn tri in DataGV.Columns)
                {
                    s = s + tri.Name + ",";
                }
                s = s + "\r\n";
                foreach (DataGridViewRow tri in DataGV.Rows)
                {
                    
                    DataGridViewCellCollection cc = tri.Cells;
                    foreach (DataGridViewCell tri2 in cc)
                        s = s + tri2.Value.ToString() + ",";
                    s = s + "\r\n";
                    
                }

                Clipboard.SetText(s);
        }

       /// <summary>
       /// Same layout as the comma copy but with tab separators, which spreadsheet pastes split
       /// into cells.
       /// </summary>
       private void copyFullResultsetCommaToolStripMenuItem_Click(object sender, EventArgs e)
       {
           string s = "";
           foreach (DataGridViewColumn tri in DataGV.Columns)
           {
               s = s + tri.Name + "\t";
           }
           s = s + "\r\n";
           foreach (DataGridViewRow tri in DataGV.Rows)
           {

               DataGridViewCellCollection cc = tri.Cells;
               foreach (DataGridViewCell tri2 in cc)
                   s = s + tri2.Value.ToString() + "\t";
               s = s + "\r\n";

           }

           Clipboard.SetText(s);
       }

       private void timer1_Tick(object sender, EventArgs e)
       {
           SetInfo();
       }


       /// <summary>
       /// Caption suffix is " [record,column]": column is the 1-based index of a single selected
       /// cell (RecNo is 1), "*" for several cells, "." for none. Selected rows override the
       /// record: one row gives its RecNo, several give "*". A single cell at index 3 in the row
       /// with RecNo 17 yields " [17,4]".
       /// </summary>
       public void SetInfo()
       {
           string s="";
            string c = "";
            string r ="";
            if (DataGV.SelectedCells.Count > 0)
            {
                if (DataGV.SelectedCells.Count == 1)
                {
                    c = (DataGV.SelectedCells[0].ColumnIndex + 1).ToString();
                    r = DataGV.Rows[DataGV.SelectedCells[0].RowIndex].Cells[0].Value.ToString();
                }
                else
                   c = "*";
            }
            else
                c = ".";

            if (DataGV.SelectedRows.Count > 0)
            {
                if (DataGV.SelectedRows.Count == 1)
                    r = DataGV.Rows[DataGV.SelectedRows[0].Index].Cells[0].Value.ToString();
                else
                    r = "*";
            }

            
 
           s = " [" + r + "," + c + "]";
           string s2 = "Server : " + _server + ", Database : " + _database + s;
           // Assigned only when the text differs, so repeated calls with the same selection leave
           // the caption unchanged.
           if (!s2.Equals(GB.Text)) GB.Text = s2;
       }

       private void showInExcelToolStripMenuItem_Click(object sender, EventArgs e)
       {
       }

       /// <summary>
       /// The user enters a 1-based column number, passed on as a zero-based index; entering 0
       /// gives -1, which selects the whole row. The record comes from the selected row when there
       /// is one, otherwise from the current row, and the selection is forced so it always applies.
       /// </summary>
       private void goToColumnToolStripMenuItem_Click(object sender, EventArgs e)
       {
           object t1 = 0;
           if (InputQuery.Execute("Go To Column...", "Enter column number (Max :" + DataGV.ColumnCount.ToString() + ")",InputQuery.FieldDataType.dtInteger, ref t1))
           {
           
               if (Convert.ToInt32(t1) <= DataGV.ColumnCount)
               {
                  if (DataGV.SelectedRows.Count>0)
                    DoSelectRecord(DataGV.Rows[DataGV.SelectedCells[0].RowIndex].Cells[0].Value.ToString(), Convert.ToInt32(t1)-1,true);
                  else
                     DoSelectRecord(DataGV.CurrentRow.Cells[0].Value.ToString(), Convert.ToInt32(t1)-1,true);
                
               }
           }
       }

       private void timer2_Tick(object sender, EventArgs e)
       {
           SetInfo();
       }

       /// <summary>
       /// Matches names case-insensitively; with duplicate names the first column in grid order
       /// wins, and -1 means no match.
       /// </summary>
       private int FindColNoByName(string aname)
       {
           
           foreach (System.Windows.Forms.DataGridViewColumn DataGridViewC in DataGV.Columns)
           {
               if (DataGridViewC.Name.ToUpper().Equals(aname.ToUpper())) return DataGridViewC.Index;
           }

           return -1;
       }
        
       /// <summary>
       /// A name that matches no column returns -1 and fails the range check, so nothing is
       /// selected; a match is already a zero-based index and needs no adjustment.
       /// </summary>
       private void goToColumnByNameToolStripMenuItem_Click(object sender, EventArgs e)
       {


           object t1 = "";
           if (InputQuery.Execute("Go To Column...", "Enter column name ", InputQuery.FieldDataType.dtString, ref t1))
           {

               int i = FindColNoByName(Convert.ToString(t1));

               if ((i <= DataGV.ColumnCount)  && (i >=0))
               {
                   if (DataGV.SelectedRows.Count > 0)
                       DoSelectRecord(DataGV.Rows[DataGV.SelectedCells[0].RowIndex].Cells[0].Value.ToString(), i, true);
                   else
                       DoSelectRecord(DataGV.CurrentRow.Cells[0].Value.ToString(), i, true);

               }
           }
       }


    }
}
