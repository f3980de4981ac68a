/*
 * Runs one SQL text against a chosen server and database and fills ResultLV with the returned
 * rows. Each row is numbered in a leading RecNo column, and timing and row-count figures go into
 * InfoLV. Execute opens its own connection. ExecuteWithReader instead renders a reader the caller
 * has already opened and positioned. Selecting a row raises OnRecordChanged with its RecNo, and
 * SelectRecord selects a row from outside without raising that event again. The context menu saves
 * the grid as comma-separated text and toggles the info panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace SQLAdministration
{
	public partial class SQLResult : UserControl
	{
		public SQLResult()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The argument is the text of the selected row's first column, which holds the RecNo
		/// written by Execute or ExecuteWithReader.
		/// </summary>
		public delegate void OnRecordChangedEvent(string aRecno);

		private string _server = "";
		private string _dbUser = "";
		private string _dbPassword = "";
		private string _database = "";
		private string _sql = "";
		/// <summary>
		/// Created in SQLResult_Load, so ResultLV_ColumnClick can only run after the control has
		/// loaded.
		/// </summary>
		private ListViewColumnSorter lvwColumnSorter;
		private bool _showInfo=false;
		private int _resultNo=0;
		/// <summary>
		/// It is set only for the duration of SelectRecord, inside try/finally, so an exception
		/// cannot leave notifications switched off.
		/// </summary>
		private bool fInternal = false; //flag to disable OnSelectedRecord

		/// <summary>
		/// Nothing in this control reads it; it is kept for callers that track several results.
		/// </summary>
		public int ResultNo
		{
			get { return _resultNo; }
			set { _resultNo = value; }
		}

		/// <summary>
		/// Selects the row whose RecNo text equals aRecno without echoing OnRecordChanged, because
		/// ResultLV_SelectedIndexChanged checks fInternal. If exactly one row is selected and it
		/// already matches, nothing is touched, so the selection does not flicker or reset the
		/// scroll position.
		/// </summary>
		public void SelectRecord(string aRecno)
		{
			fInternal = true;
			try
			{
				bool selrecord = true;

				// we must be carefull when we select a record, due to the grid reloads during recordchange.
				if (ResultLV.SelectedItems.Count > 1)
					selrecord = true;
				else if (ResultLV.SelectedItems.Count == 1)
				{
					if (ResultLV.SelectedItems[0].SubItems[0].Text.Equals(aRecno))
						selrecord = false;
				}
				
				if (selrecord)
				{
					// Clears the old selection first, then selects and scrolls to each item whose
					// first column matches; no match leaves nothing selected.
					ResultLV.SelectedItems.Clear();
					foreach (ListViewItem lvi in ResultLV.Items)
					{
						if (lvi.SubItems[0].Text.Equals(aRecno))
						{
							lvi.Selected = true;
							lvi.EnsureVisible();
						}

					}
				}

			}
			finally
			{
				fInternal = false;
			}
		}

		public event OnRecordChangedEvent OnRecordChanged;

		/// <summary>
		/// The setter keeps the menu check mark, the splitter and the info panel in step with the
		/// stored flag.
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
		/// Returns false only when connecting, executing or reading throws. In that case the grid
		/// shows a single Error column with the exception message instead of rows.
		/// </summary>
		public bool Execute()
		{
			GB.Text = "Server : " + _server + ", Database : " + _database;
			bool isOK = true;
			ResultLV.Items.Clear(); InfoLV.Items.Clear();

			try
			{
				// The connection string comes from ProgSettings using the four values set through
				// the properties; they must be assigned before calling.
				SqlConnection oSqlConn = new SqlConnection();
				oSqlConn.ConnectionString = ProgSettings.GetConnectionString(_server, _database, _dbUser, _dbPassword);
				oSqlConn.Open();
				try
				{
					SqlCommand _sqlCmd = new SqlCommand();
					_sqlCmd.Connection = oSqlConn;

					_sqlCmd.CommandText = _sql;
					SqlDataReader oSqlReader = null;

					// vStart to vOpen measures execution up to the first result, and vOpen to vEnd
					// measures fetching. For example, 120 ms to open plus 30 ms to fetch gives a
					// total of 150.
					DateTime vStart = DateTime.Now;
					oSqlReader = _sqlCmd.ExecuteReader();
					DateTime vOpen = DateTime.Now;
					int RecNo = 1;

					bool anyitems = false;

					// When one result set runs out, the loop moves to the next with NextResult and
					// keeps appending. RecNo keeps counting across sets, so 3 rows followed by 2
					// rows are numbered 1 to 5.
					bool Read = oSqlReader.Read();
					while (Read)
					{
						anyitems = true;
						
						// Headers are built once from the first row's schema. Rows from later
						// result sets are added under these same headers.
						if (RecNo == 1)
						{
							// setup listview
							ResultLV.Columns.Clear();
							ColumnHeader n = ResultLV.Columns.Add("RecNo");
							n.Tag="3";	//right-align
							n.Width = 60;

							// An unnamed column such as SELECT 1 gets the header "Field0",
							// "Field1" and so on, by its zero-based position in the reader.
							for (int i = 0; i < oSqlReader.FieldCount; i++)
							{
								ColumnHeader h;
								if (oSqlReader.GetName(i).Length > 0)
									h = ResultLV.Columns.Add(oSqlReader.GetName(i));
								else
									h = ResultLV.Columns.Add("Field" + i.ToString());

								// This is the CLR type name, so an int column yields "Int32".
								// Types not listed keep a null Tag and a width of 120.
								string fieldtype = oSqlReader.GetFieldType(i).Name;

								switch (fieldtype)
								{
									case "Int":
									case "Int16":
									case "Int32":
									case "Int64":
										h.Tag = "3";	//right-align
										h.Width = 60;
										break;
									case "Date":
									case "DateTime":
										h.Tag = "2";	//center
										h.Width = 80;
										break;
									case "Double":
									case "Decimal":
										h.Tag = "4";	//left-align
										h.Width = 75;
										break;
									default:
										h.Width = 120;
										break;
								}
							}
						}

						// The first column is the RecNo string that SelectRecord matches and
						// OnRecordChanged reports; every cell's tooltip shows the SQL.
						ListViewItem lvi = ResultLV.Items.Add(RecNo.ToString());
						lvi.ToolTipText = _sql;

						for (int i = 0; i < oSqlReader.FieldCount; i++)
						{
							lvi.SubItems.Add(oSqlReader.GetValue(i).ToString());

						}

						RecNo++;

						Read = oSqlReader.Read();
						if (!Read)
						{
							Read = oSqlReader.NextResult();
							if (Read)
							{
								Read = oSqlReader.Read();
							}
						}

					}

					DateTime vEnd = DateTime.Now;
					// When no row was read, the grid shows one Result line instead.
					// RecordsAffected stays at or below zero for statements that return no count,
					// hence the fallback "Done" text.
					if (!anyitems)
					{
						// setup listview
						ResultLV.Columns.Clear();
						ColumnHeader n = ResultLV.Columns.Add("Result");
						n.Width = 350;
						if (oSqlReader.RecordsAffected > 0)
						{
							ResultLV.Items.Add(oSqlReader.RecordsAffected.ToString() + " rows affected").ToolTipText = _sql; ;
						}
						else
						{
							ResultLV.Items.Add("Done (No errors reported)").ToolTipText = _sql; ;
						}

					}
					else
					{
						ListViewItem lvi = InfoLV.Items.Add("Rows affected");
						int NoRecs = 0;
						// Prefers the server's affected count. Otherwise RecNo is one past the
						// last row, so after rows 1 to 5 it is 6 and NoRecs is 5.
						if (oSqlReader.RecordsAffected > 0)
							NoRecs = oSqlReader.RecordsAffected;
						else
							NoRecs = RecNo - 1;	//RecNo contains last record+1

						lvi.SubItems.Add(NoRecs.ToString());

						lvi = InfoLV.Items.Add("Open time");
						lvi.SubItems.Add((vOpen - vStart).TotalMilliseconds.ToString("0"));
						lvi = InfoLV.Items.Add("Fetch time");
						lvi.SubItems.Add((vEnd - vOpen).TotalMilliseconds.ToString("0"));
						lvi = InfoLV.Items.Add("Total time");
						lvi.SubItems.Add((vEnd - vStart).TotalMilliseconds.ToString("0"));
						InfoGB.Text = "Info (Rows: " + NoRecs.ToString() + ", Open: " + (vOpen - vStart).TotalMilliseconds.ToString("0") + ", Total:" + (vEnd - vStart).TotalMilliseconds.ToString("0") + ")";

					}
				}
				finally
				{
					oSqlConn.Close();
				}
			}
			catch (Exception ex)
			{
				// Rows already added before the failure stay in the list, but the columns are
				// replaced by the single Error column.
				isOK = false;
				ResultLV.Columns.Clear();
				ColumnHeader n = ResultLV.Columns.Add("Error");
				n.Width = 350;
				ResultLV.Items.Add(ex.Message);
			}

			// This only shows the panel when the flag is set. When the flag is false, a panel the
			// user opened from the menu stays open.
			if (_showInfo)
			{
				showInfoToolStripMenuItem.Checked = true;
				splitter.Visible = showInfoToolStripMenuItem.Checked;
				InfoPnl.Visible = showInfoToolStripMenuItem.Checked;

			}

			return isOK;
		}

		/// <summary>
		/// The reader must already be on its first row, because the loop adds a row before calling
		/// Read. vStart and vOpen are the caller's timings, and vEnd is taken here after fetching.
		/// The method neither clears nor closes anything, and it always returns true.
		/// </summary>
		public bool ExecuteWithReader(SqlDataReader oSqlReader,DateTime vOpen,DateTime vStart)
		{
			GB.Text = "Server : " + _server + ", Database : " + _database;

			int RecNo = 1;

			bool Read = true;
			bool anyitems = false;

			while (Read)
			{
				anyitems = true;

				if (RecNo == 1)
				{
					// setup listview
					ResultLV.Columns.Clear();
					ColumnHeader n = ResultLV.Columns.Add("RecNo");
					n.Tag="3";
					n.Width = 60;

					for (int i = 0; i < oSqlReader.FieldCount; i++)
					{
						ColumnHeader h;
						if (oSqlReader.GetName(i).Length > 0)
							h = ResultLV.Columns.Add(oSqlReader.GetName(i));
						else
							h = ResultLV.Columns.Add("Field" + i.ToString());

						string fieldtype = oSqlReader.GetFieldType(i).Name;

						switch (fieldtype)
						{
							case "Int":
							case "Int16":
							case "Int32":
							case "Int64":
								h.Tag = "3";	//right-align
								h.Width = 60;
								break;
							case "Date":
							case "DateTime":
								h.Tag = "2";	//center
								h.Width = 80;
								break;
							case "Double":
							case "Decimal":
								h.Tag = "4";	//left-align
								h.Width = 75;
								break;
							default:
								h.Width = 120;
								break;
						}
					}
				}

				ListViewItem lvi = ResultLV.Items.Add(RecNo.ToString());
				lvi.ToolTipText = _sql;

				for (int i = 0; i < oSqlReader.FieldCount; i++)
				{
					lvi.SubItems.Add(oSqlReader.GetValue(i).ToString());

				}

				RecNo++;
				// Reads only the current result set; NextResult is never called here.
				Read = oSqlReader.Read(); //just the one recordset
				if (!Read) break;
			}


			DateTime vEnd = DateTime.Now;
			if (!anyitems)
			{
				// setup listview
				ResultLV.Columns.Clear();
				ColumnHeader n = ResultLV.Columns.Add("Result");
				n.Width = 350;
				if (oSqlReader.RecordsAffected > 0)
				{
					ResultLV.Items.Add(oSqlReader.RecordsAffected.ToString() + " rows affected").ToolTipText = _sql;
				}
				else
				{
					ResultLV.Items.Add("Done (No errors reported)").ToolTipText = _sql;
				}

			}
			else
			{
				ListViewItem lvi = InfoLV.Items.Add("Rows affected");
				int NoRecs = 0;
				if (oSqlReader.RecordsAffected > 0)
					NoRecs = oSqlReader.RecordsAffected;
				else
					NoRecs = RecNo - 1;	//RecNo contains last record+1

				lvi.SubItems.Add(NoRecs.ToString());

				lvi = InfoLV.Items.Add("Open time");
				lvi.SubItems.Add((vOpen - vStart).TotalMilliseconds.ToString("0"));
				lvi = InfoLV.Items.Add("Fetch time");
				lvi.SubItems.Add((vEnd - vOpen).TotalMilliseconds.ToString("0"));
				lvi = InfoLV.Items.Add("Total time");
				lvi.SubItems.Add((vEnd - vStart).TotalMilliseconds.ToString("0"));
				InfoGB.Text = "Info (Rows: " + NoRecs.ToString() + ", Open: " + (vOpen - vStart).TotalMilliseconds.ToString("0") + ", Total:" + (vEnd - vStart).TotalMilliseconds.ToString("0") + ")";

			}


			if (_showInfo)
			{
				showInfoToolStripMenuItem.Checked = true;
				splitter.Visible = showInfoToolStripMenuItem.Checked;
				InfoPnl.Visible = showInfoToolStripMenuItem.Checked;

			}

			return true;
		}


		/// <summary>
		/// Clicking the sorted column again flips between ascending and descending. Clicking
		/// another column sorts it ascending.
		/// </summary>
		private void ResultLV_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Determine if clicked column is already the column that is being sorted.
			if (e.Column == lvwColumnSorter.SortColumn)
			{
				// Reverse the current sort direction for this column.
				if (lvwColumnSorter.Order == System.Windows.Forms.SortOrder.Ascending)
				{
					lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Descending;
				}
				else
				{
					lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
				}
			}
			else
			{
				// Set the column number that is to be sorted; default to ascending.
				lvwColumnSorter.SortColumn = e.Column;
				lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
			}

			// Perform the sort with these new sort options.
			ResultLV.Sort();

		}

		/// <summary>
		/// The sorter starts on column 0, the RecNo column, ascending.
		/// </summary>
		private void SQLResult_Load(object sender, EventArgs e)
		{
			// Create an instance of a ListView column sorter and assign it 
			// to the ListView control.
			lvwColumnSorter = new ListViewColumnSorter();
			lvwColumnSorter.SortColumn = 0;
			lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;

			ResultLV.ListViewItemSorter = lvwColumnSorter;

		}

		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{

		}



		/// <summary>
		/// Writes the grid as comma-separated text. Each line, including the header line, ends with
		/// a trailing comma, and header texts are written unquoted.
		/// </summary>
		private void SaveResult()
		{
			if (saveFileDlg.ShowDialog() == DialogResult.OK)
			{
				using (System.IO.TextWriter tw = new System.IO.StreamWriter(saveFileDlg.FileName))
				{
					string str = "";
					foreach (ColumnHeader ch in ResultLV.Columns)
					{
						str = str + ch.Text + ",";
					}
					tw.WriteLine(str);
					foreach (ListViewItem lvi in ResultLV.Items)
					{
						str = "";
						for (int i = 0; i < lvi.SubItems.Count; i++)
						{
							string v = lvi.SubItems[i].Text;
							// Cells containing a comma, quote or line break are wrapped in quotes
							// with inner quotes doubled, so a"b becomes "a""b".
							if (v.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
								v = "\"" + v.Replace("\"", "\"\"") + "\"";
							str = str + v + ",";
						}

						tw.WriteLine(str);
					}
				}
			}
		}

		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveResult();

		}

		/// <summary>
		/// It toggles only the visible state and the check mark, leaving _showInfo unchanged.
		/// </summary>
		private void showInfoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			showInfoToolStripMenuItem.Checked = !showInfoToolStripMenuItem.Checked;
			splitter.Visible = showInfoToolStripMenuItem.Checked;
			InfoPnl.Visible = showInfoToolStripMenuItem.Checked;

		}

		/// <summary>
		/// Raises OnRecordChanged with the selected row's RecNo, except while SelectRecord is
		/// selecting rows itself.
		/// </summary>
		private void ResultLV_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ResultLV.SelectedItems.Count > 0 && !fInternal)
			{
				if (OnRecordChanged != null)
					OnRecordChanged(ResultLV.SelectedItems[0].SubItems[0].Text);
			}

		}

		private ToolTip tt = null;
		/// <summary>
		/// One ToolTip is created lazily and reused. Each hover shows the full SQL text over the
		/// group box.
		/// </summary>
		private void ResultLV_MouseHover(object sender, EventArgs e)
		{
			if (tt == null) tt = new ToolTip();

			tt.SetToolTip(GB, "SQL:");	//always set tooltip
			tt.Show(_sql, GB);

		}



	}

}
