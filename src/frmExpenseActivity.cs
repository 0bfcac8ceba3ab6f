/*
 * Lists the offline expense detail rows for the current expense in a grid, and opens the add/edit
 * child form for them. The constructor builds a SQL Server Compact connection from the shared
 * OfflineTEHelper singleton and fills the grid. mHelper.ExpenseID picks the rows, and
 * ExpenseDetailID and Flag are written to the helper before each child form is shown. Every path
 * that opens the child reuses one mFormNew instance while it is alive; its FormClosed handler
 * re-enables this form and refills the grid. Showing this form hides its owner, minimizing hides
 * the form itself, and closing shows the owner again.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using OfficeClip.Tools.Utility;

namespace TimeExpense
{
	public class frmExpenseActivity : System.Windows.Forms.Form
	{
		Log mLogger;
		public int i,j=0,s;
		bool mBillable = false;
		string ts_id = string.Empty;
        /// <summary>
        /// The single child form instance; it is replaced only after it has been disposed, so the
        /// FormClosed handler is attached once per instance.
        /// </summary>
        frmNewExpenseActivity mFormNew = null;
		public static int count;
		OfflineTEHelper mHelper = null;
		SqlCeConnection mOfflineConn;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Label lblExpense;
        private System.Windows.Forms.Label lblPeriod;
        private ToolStripButton tslNewActivity;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tslEditActivity;
        private ToolStripSeparator toolStripSeparator3;
        private DataGridView dgdExpense;
        private Button btnHelp;
        private ToolStripButton toolStripButton1;
        private Button btnNewActivity;
        private Button btnClose;
        private DataGridViewTextBoxColumn DetailId;
        private DataGridViewLinkColumn tsDate;
        private DataGridViewTextBoxColumn Cust_Name;
        private DataGridViewTextBoxColumn Proj_name;
        private DataGridViewTextBoxColumn expenseType_name;
        private DataGridViewTextBoxColumn amount;
        private DataGridViewTextBoxColumn isBillable;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// mHelper.ExpenseID must already be set, because dgdFill runs here, before Load, and
		/// queries with it.
		/// </summary>
		public frmExpenseActivity(Log log)
		{
			mLogger = log;

			InitializeComponent();
			this.MaximizeBox = false;
			mHelper = OfflineTEHelper.GetInstance();
			
			mOfflineConn = new SqlCeConnection(mHelper.ConnectionStr);
			
			this.dgdFill();					
			// The tray icon is static and outlives this form, so the handler checks IsDisposed
			// before touching the window, and closing detaches it.
			MasterForm.notifyIcon1.DoubleClick += new EventHandler(this.menuItem_Click);
		}

		private void frmExpenseActivity_Load(object sender, System.EventArgs e)
		{
			this.MaximizeBox = false;
			// The form must be shown with an owner, for example through Show(owner), or this line
			// throws on a null Owner.
			this.Owner.Visible = false;
			this.lblPeriod.Text = mHelper.Period + "   " + mHelper.Org;
		}

		private void menuItem_Click(Object Sender, EventArgs e)
		{
			if (!this.IsDisposed)
			{
				// Only a window hidden by the SizeChanged handler is restored; a window that is
				// already visible is just activated.
				if (this.WindowState == FormWindowState.Minimized && !this.Visible)
					{
						this.Owner.Visible = false;
						this.Visible = true;
						this.WindowState = FormWindowState.Normal;
					}
				this.Activate();
			}
		}
		#region Events

        private void tslClose_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Owner.Visible = true;
            this.Close();
        }

		private void tslNewActivity_Click(object sender, System.EventArgs e)
		{
			this.NewActivity();
		}

		private void btnNewActivity_Click(object sender, System.EventArgs e)
		{
            NewActivity();
		}

		private void tslEditActivity_Click(object sender, System.EventArgs e)
		{
			// Edit is disabled only when the grid is empty, and rows can still be left unselected.
			if (this.dgdExpense.SelectedRows.Count == 0)
				return;
			// MultiSelect is off, so index 0 is the one selected row; its hidden DetailId cell
			// supplies the id.
			mHelper.ExpenseDetailID = this.dgdExpense.SelectedRows[0].Cells["DetailId"].Value.ToString();
			mHelper.Flag = "Edit";

			Cursor.Current = Cursors.WaitCursor;
			if (!(this.mFormNew != null && !mFormNew.IsDisposed))
			{
				mFormNew = new frmNewExpenseActivity(mLogger);
				this.mFormNew.FormClosed += new FormClosedEventHandler(this.NewExpenseActivity_FormClosed);
			}
			this.mFormNew.Show(this);
			Cursor.Current = Cursors.Arrow;
		}

		#endregion
		#region User methods

		public void NewActivity()
		{
			mHelper.Flag = "New";
			// An empty ExpenseDetailID makes the refill after the child closes select the last
			// row.
			mHelper.ExpenseDetailID = string.Empty;

			Cursor.Current = Cursors.WaitCursor;
			// Reuses the open child if there is one; a missing or disposed child is replaced, and
			// the handler is attached only to the new instance.
			if (!(this.mFormNew != null && !mFormNew.IsDisposed))
			{
				mFormNew = new frmNewExpenseActivity(mLogger);
				this.mFormNew.FormClosed += new FormClosedEventHandler(this.NewExpenseActivity_FormClosed);
			}
			this.mFormNew.Show(this);
			// Unlike the edit paths, this path keeps the list disabled until
			// NewExpenseActivity_FormClosed runs.
			this.Enabled = false;
			Cursor.Current = Cursors.Arrow;
		}

		void dgdFill()
		{ 
			try
			{
				this.dgdExpense.Rows.Clear();

				#region Grid Data
                string sSQL = DBQueries.EXActivityDtls_Select(mHelper.ExpenseID);
				bool bOpen;
				// Opens the connection only if it is closed.
				bOpen = mOfflineConn.State == System.Data.ConnectionState.Open;
				if (!bOpen)
					mOfflineConn.Open();

				DataSet ds = new DataSet();
				SqlCeDataAdapter adap = new SqlCeDataAdapter(sSQL,mOfflineConn);
				adap.Fill(ds);

				// After the fill the connection is closed if it is still open, whether or not it
				// was open before the call.
				bOpen = mOfflineConn.State != System.Data.ConnectionState.Open;
				if (!bOpen)
					mOfflineConn.Close();

				int count = ds.Tables[0].Rows.Count;           //count the no of row return in SQL.

				if (count >= 1)
				{
					for (int i = 0; i < count; i++)
					{
						string sBillable = string.Empty;
						string custName = string.Empty;
						string proName = string.Empty;
						string detailId = ds.Tables[0].Rows[i]["ExpenseDetail_id"].ToString();
						// Keeps only the first six characters of the date text; shorter text makes
						// Remove throw, and the catch below handles it.
						string sDate = ds.Tables[0].Rows[i]["Date"].ToString().Remove(6);
						// Customer and project names that start with "<<" are shown as blank
						// cells.
						custName = ds.Tables[0].Rows[i]["Customer_name"].ToString().StartsWith("<<") ? string.Empty : ds.Tables[0].Rows[i]["Customer_name"].ToString();
						proName = ds.Tables[0].Rows[i]["Project_name"].ToString().StartsWith("<<") ? string.Empty : ds.Tables[0].Rows[i]["Project_name"].ToString();
						string eType_desc = ds.Tables[0].Rows[i]["expenseType_name"].ToString();
						// A DBNull value makes Convert.ToBoolean throw, which the catch also
						// handles.
						bool isBillable = Convert.ToBoolean(ds.Tables[0].Rows[i]["Is_billable"]);
						string sAmount = ds.Tables[0].Rows[i]["Amount"].ToString();

						if (isBillable)
							sBillable = "Yes";
						else 
							sBillable = "No";

						// Values are placed by position, so their order must match the column
						// order set in InitializeComponent: the hidden DetailId first, then Date,
						// Customer and the rest.
						this.dgdExpense.Rows.Add(new object[] { detailId, sDate, custName, proName, eType_desc, sAmount, sBillable });

						// The row whose id matches ExpenseDetailID is selected; if no id is
						// remembered, the last row is selected. Example: with three rows and an
						// empty id, row 2 is selected; with row 0's id, only row 0 is. Cells[2]
						// makes the Customer cell the selected cell. An id that matches no row
						// leaves nothing selected.
						if (mHelper.ExpenseDetailID == detailId)
						{
							this.dgdExpense.Rows[i].Selected = true;
							this.dgdExpense.SelectedRows[0].Cells[2].Selected = true;
						}
						else
						{
							if (i == (count - 1))
							{
								if (string.IsNullOrEmpty(mHelper.ExpenseDetailID))
								{
									this.dgdExpense.Rows[i].Selected = true;
									this.dgdExpense.SelectedRows[0].Cells[2].Selected = true;
								}
							}
						}
					}
				}
				#endregion

				#region Others

				if (dgdExpense.Rows.Count == 0)
				{
					this.tslEditActivity.Enabled = false;
				}
				else
				{
					this.tslEditActivity.Enabled = true;
				}

				#endregion
			}

			catch(Exception ex)
			{
				// Errors are shown and logged but not rethrown, so the grid can be left partly
				// filled.
				if (mOfflineConn.State == System.Data.ConnectionState.Open)
					mOfflineConn.Close();
				MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
				mLogger.WriteError("Expense Activity",ex.Message);
			}

		}

        private void dgdExpense_DblCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicks on a column header are ignored.
            if(!IsHeaderRow(dgdExpense))
            {    
                DataGridViewSelectedRowCollection selectedRows = dgdExpense.SelectedRows;
                Cursor.Current = Cursors.WaitCursor;
                if (selectedRows.Count == 0)
                { 
                    
                }
                else
                { 
                    try
                    {
                        mHelper.ExpenseDetailID = dgdExpense.SelectedRows[0].Cells["DetailId"].Value.ToString();
                        mHelper.Flag = "Edit";

                        Cursor.Current = Cursors.WaitCursor;
                        if (!(mFormNew != null && !mFormNew.IsDisposed))
                        {
                            mFormNew = new frmNewExpenseActivity(mLogger);
                            this.mFormNew.FormClosed += new FormClosedEventHandler(this.NewExpenseActivity_FormClosed);
                        }
                        mFormNew.Show(this);
                        Cursor.Current = Cursors.Arrow;
                        
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                        mLogger.WriteError("Expense Activity", ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Runs however the child closes. The refill rereads the rows, so additions and edits
        /// appear, and the remembered ExpenseDetailID picks the selection.
        /// </summary>
        private void NewExpenseActivity_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Enabled = true;
            dgdFill();
        }

        private bool IsHeaderRow(DataGridView dgv)
        {
            // Tests where the mouse is when this is called, not the cell given in the event
            // arguments.
            Point ptCurrentCell = dgv.PointToClient(Cursor.Position);
            DataGridView.HitTestInfo infHitTest = dgv.HitTest(ptCurrentCell.X, ptCurrentCell.Y);
            if (infHitTest.Type == DataGridViewHitTestType.ColumnHeader)
            {
                return true;
            }
            else
                return false;
        }

        private void dgdExpense_CellClick(object sender, DataGridViewCellEventArgs e)
        { 
            if(!IsHeaderRow(dgdExpense))
            {
                Cursor.Current = Cursors.WaitCursor;
                // Under Mono the grid raises CellClick before it selects the clicked row.
                if (e.RowIndex >= 0)
                    dgdExpense.Rows[e.RowIndex].Selected = true;
                DataGridViewCell dgvc = dgdExpense.CurrentCell;
                if (dgvc == null)
                { 
                   
                }
                else 
                { 
                    int cellIndex = dgdExpense.CurrentCell.ColumnIndex;
                    // Only a click in the Date link column opens the editor; a click in any other
                    // column only selects the row.
                    if (cellIndex == 1) //clicked on the Date column
                    {
                        try
                        {
                            // Uses the selected row, which the code above set to the clicked row.
                            mHelper.ExpenseDetailID = dgdExpense.SelectedRows[0].Cells["DetailId"].Value.ToString();
                            mHelper.Flag = "Edit";

                            Cursor.Current = Cursors.WaitCursor;
                            if (!(mFormNew != null && !mFormNew.IsDisposed))
                            {
                                mFormNew = new frmNewExpenseActivity(mLogger);
                                this.mFormNew.FormClosed += new FormClosedEventHandler(this.NewExpenseActivity_FormClosed);
                            }
                            mFormNew.Show(this);

                            Cursor.Current = Cursors.Arrow;
                            
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                            mLogger.WriteError("Expense Activity", ex.Message);
                        }
                    }
                }
            }
        }
		#endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmExpenseActivity_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added in the constructor.
            MasterForm.notifyIcon1.DoubleClick -= new EventHandler(this.menuItem_Click);
            this.Owner.Visible = true;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the compiled help file in the application folder at the topic for creating
            // expense activities; the toolbar Help button does the same.
            string helpFile = AppDomain.CurrentDomain.BaseDirectory + "//OfflineTE.chm";
            string topic = "_LorriLia_Offline_Expenses.html#_Creating_new_Expense_Activity";
            Help.ShowHelp(this, helpFile, HelpNavigator.Topic, topic);
         }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {

            string helpFile = AppDomain.CurrentDomain.BaseDirectory + "//OfflineTE.chm";
            string topic = "_LorriLia_Offline_Expenses.html#_Creating_new_Expense_Activity";
            Help.ShowHelp(this, helpFile, HelpNavigator.Topic, topic);
        }

        private void frmExpenseActivity_SizeChanged(object sender, EventArgs e)
        {
            // ShowInTaskbar is false, so after this hide, double-clicking the tray icon is the way
            // to restore the form.
            if (this.WindowState == FormWindowState.Minimized)
                this.Visible = false;
        }

    
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The column order set here fixes the cell positions that dgdFill and the click handlers
        /// use: index 1 is the Date link column and index 2 is Customer. The grid selects whole
        /// rows, one at a time, and is changed only by code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExpenseActivity));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslNewActivity = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tslEditActivity = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.lblExpense = new System.Windows.Forms.Label();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.dgdExpense = new System.Windows.Forms.DataGridView();
            this.DetailId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsDate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Cust_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Proj_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.expenseType_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isBillable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnNewActivity = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdExpense)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.toolStrip1.BackgroundImage = global::TimeExpense.Properties.Resources.tbback1;
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslNewActivity,
            this.toolStripSeparator1,
            this.tslEditActivity,
            this.toolStripSeparator3,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.Size = new System.Drawing.Size(567, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tslNewActivity
            // 
            this.tslNewActivity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tslNewActivity.Image = global::TimeExpense.Properties.Resources._new;
            this.tslNewActivity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tslNewActivity.Name = "tslNewActivity";
            this.tslNewActivity.Size = new System.Drawing.Size(87, 22);
            this.tslNewActivity.Text = "New Activity";
            this.tslNewActivity.ToolTipText = "New Activity";
            this.tslNewActivity.Click += new System.EventHandler(this.tslNewActivity_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tslEditActivity
            // 
            this.tslEditActivity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tslEditActivity.Image = global::TimeExpense.Properties.Resources.edit2;
            this.tslEditActivity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tslEditActivity.Name = "tslEditActivity";
            this.tslEditActivity.Size = new System.Drawing.Size(84, 22);
            this.tslEditActivity.Text = "Edit Activity";
            this.tslEditActivity.ToolTipText = "Edit Activity";
            this.tslEditActivity.Click += new System.EventHandler(this.tslEditActivity_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(48, 22);
            this.toolStripButton1.Text = "Help";
            this.toolStripButton1.ToolTipText = "Help";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // lblExpense
            // 
            this.lblExpense.AutoSize = true;
            this.lblExpense.BackColor = System.Drawing.Color.Transparent;
            this.lblExpense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpense.ForeColor = System.Drawing.Color.Black;
            this.lblExpense.Location = new System.Drawing.Point(23, 46);
            this.lblExpense.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblExpense.Name = "lblExpense";
            this.lblExpense.Size = new System.Drawing.Size(66, 15);
            this.lblExpense.TabIndex = 11;
            this.lblExpense.Text = "Expense:";
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.BackColor = System.Drawing.Color.Transparent;
            this.lblPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriod.ForeColor = System.Drawing.Color.Black;
            this.lblPeriod.Location = new System.Drawing.Point(93, 46);
            this.lblPeriod.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(0, 15);
            this.lblPeriod.TabIndex = 12;
            // 
            // dgdExpense
            // 
            this.dgdExpense.AllowDrop = true;
            this.dgdExpense.AllowUserToAddRows = false;
            this.dgdExpense.AllowUserToDeleteRows = false;
            this.dgdExpense.AllowUserToOrderColumns = true;
            this.dgdExpense.AllowUserToResizeColumns = false;
            this.dgdExpense.AllowUserToResizeRows = false;
            this.dgdExpense.BackgroundColor = System.Drawing.Color.FloralWhite;
            this.dgdExpense.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdExpense.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdExpense.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdExpense.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DetailId,
            this.tsDate,
            this.Cust_Name,
            this.Proj_name,
            this.expenseType_name,
            this.amount,
            this.isBillable});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgdExpense.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgdExpense.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgdExpense.Location = new System.Drawing.Point(16, 73);
            this.dgdExpense.Margin = new System.Windows.Forms.Padding(2);
            this.dgdExpense.MultiSelect = false;
            this.dgdExpense.Name = "dgdExpense";
            this.dgdExpense.RowHeadersVisible = false;
            this.dgdExpense.RowTemplate.Height = 24;
            this.dgdExpense.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgdExpense.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdExpense.Size = new System.Drawing.Size(535, 263);
            this.dgdExpense.TabIndex = 17;
            this.dgdExpense.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdExpense_DblCellClick);
            this.dgdExpense.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdExpense_CellClick);
            // 
            // DetailId
            // 
            this.DetailId.HeaderText = "Detail Id";
            this.DetailId.Name = "DetailId";
            this.DetailId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DetailId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailId.Visible = false;
            // 
            // tsDate
            // 
            this.tsDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.tsDate.FillWeight = 15F;
            this.tsDate.HeaderText = "Date";
            this.tsDate.Name = "tsDate";
            this.tsDate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tsDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Cust_Name
            // 
            this.Cust_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Cust_Name.FillWeight = 14F;
            this.Cust_Name.HeaderText = "Customer";
            this.Cust_Name.Name = "Cust_Name";
            // 
            // Proj_name
            // 
            this.Proj_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Proj_name.FillWeight = 14F;
            this.Proj_name.HeaderText = "Project";
            this.Proj_name.Name = "Proj_name";
            // 
            // expenseType_name
            // 
            this.expenseType_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.expenseType_name.FillWeight = 19F;
            this.expenseType_name.HeaderText = "ExpenseType";
            this.expenseType_name.Name = "expenseType_name";
            // 
            // amount
            // 
            this.amount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.amount.FillWeight = 14F;
            this.amount.HeaderText = "Amount";
            this.amount.Name = "amount";
            // 
            // isBillable
            // 
            this.isBillable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.isBillable.FillWeight = 12F;
            this.isBillable.HeaderText = "Billable";
            this.isBillable.Name = "isBillable";
            // 
            // btnHelp
            // 
            this.btnHelp.AutoSize = true;
            this.btnHelp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Location = new System.Drawing.Point(16, 346);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(39, 23);
            this.btnHelp.TabIndex = 18;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnNewActivity
            // 
            this.btnNewActivity.AutoSize = true;
            this.btnNewActivity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnNewActivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewActivity.Location = new System.Drawing.Point(414, 346);
            this.btnNewActivity.Margin = new System.Windows.Forms.Padding(2);
            this.btnNewActivity.Name = "btnNewActivity";
            this.btnNewActivity.Size = new System.Drawing.Size(76, 23);
            this.btnNewActivity.TabIndex = 19;
            this.btnNewActivity.Text = "New Activity";
            this.btnNewActivity.UseVisualStyleBackColor = true;
            this.btnNewActivity.Click += new System.EventHandler(this.btnNewActivity_Click);
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(508, 346);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(43, 23);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmExpenseActivity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(567, 376);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNewActivity);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.dgdExpense);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.lblExpense);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "frmExpenseActivity";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Offline Expense Activities";
            this.Load += new System.EventHandler(this.frmExpenseActivity_Load);
            this.SizeChanged += new System.EventHandler(this.frmExpenseActivity_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmExpenseActivity_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdExpense)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
