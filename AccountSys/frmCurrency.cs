/*
 * Maintains a table of rates between pairs of currencies, each valid from a begin date to an end
 * date. The grid lists the rows and the upper group box edits one row. The constructor binds every
 * currency combo and preselects the company's base currency; Load then fills the grid and resets
 * the editor through cmdNew_Click. Clicking a grid row copies it into the editor, where LineNumber
 * "0" marks a new row and any other number an existing one; save and delete work from those fields
 * and reload the grid, while query replaces the grid with rows for one currency pair and date. The
 * grid's DataError handler is empty, so a cell value the grid cannot format or show raises no
 * default error dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccDAL;
using System.Data.SqlClient;
using AccountSys.Properties;


namespace AccountSys
{
    public partial class frmCurrency : Form
    {
        /// <summary>
        /// Data-access objects created once per form and shared by every handler below.
        /// </summary>
        DCurrency myDCurrency = new DCurrency();
        DParameter myDparameter = new DParameter();
        DCompany myDCompany = new DCompany();

        public frmCurrency()
        {
            // Order matters: the combos must be bound with ValueMember set before
            // Load_Base_Currency can select an item by SelectedValue.
            InitializeComponent();
            Load_Combo();
            Load_Base_Currency();
        }

        /*****************************/
        /*  基础货币 */
        /*****************************/
        public void Load_Base_Currency()
        {
            // Reads the company from settings and takes the CurrencyID of the first returned row;
            // an empty result makes Rows[0] throw inside the constructor.
            int iCompanyID = Convert.ToInt32(Settings.Default.CompanyID);

            DataTable dt = myDCompany.Company_Select_CompanyID(iCompanyID);
            // The same base currency becomes the delete-check combo, the editor's second currency
            // and the query's second currency; CurrencyID1 and QueryCurrency1 keep their own
            // defaults.
            CurrencyID.SelectedValue = Convert.ToInt32(dt.Rows[0]["CurrencyID"]);
            CurrencyID2.SelectedValue = Convert.ToInt32(dt.Rows[0]["CurrencyID"]);
            QueryCurrency2.SelectedValue = Convert.ToInt32(dt.Rows[0]["CurrencyID"]);
        }

        /*****************************/
        /* 加载combobox中的信息  */
        /*****************************/
        public void Load_Combo()
        {
            // Each ParameterALL_Select call is made with the same argument, and each display
            // column is "CodeName" followed by whatever suffix SQLHelper.AcLanguage returns.
            DataTable dt = myDparameter.ParameterALL_Select(1);

            CurrencyID.DataSource = dt;
            CurrencyID.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            CurrencyID.ValueMember = "CmdCode";

            // The two grid combo columns reuse the CurrencyID table only to turn stored codes into
            // display names; their cells keep no current position of their own.
            this.CurrencyID11.DataSource = dt;
            this.CurrencyID11.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            this.CurrencyID11.ValueMember = "CmdCode";


            this.CurrencyID22.DataSource = dt;
            this.CurrencyID22.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            this.CurrencyID22.ValueMember = "CmdCode";

            // Fresh tables for the remaining combos keep their selections independent, because two
            // ComboBoxes bound to one table in the same BindingContext share a position and would
            // move together.
            DataTable dt1 = myDparameter.ParameterALL_Select(1);
            CurrencyID1.DataSource = dt1;
            CurrencyID1.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            CurrencyID1.ValueMember = "CmdCode";

            DataTable dt2 = myDparameter.ParameterALL_Select(1);
            CurrencyID2.DataSource = dt2;
            CurrencyID2.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            CurrencyID2.ValueMember = "CmdCode";

            DataTable dt3 = myDparameter.ParameterALL_Select(1);
            QueryCurrency1.DataSource = dt3;
            QueryCurrency1.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            QueryCurrency1.ValueMember = "CmdCode";

            DataTable dt4 = myDparameter.ParameterALL_Select(1);
            QueryCurrency2.DataSource = dt4;
            QueryCurrency2.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            QueryCurrency2.ValueMember = "CmdCode";
    
        }


        /***************************/
        /* 加载datagridview中的信息  */
        /***************************/
        public void Load_Info()
        {

            // Rebinding to the full rate table also discards any filtered result left by
            // cmdQuery_Click.
            DataTable dt = myDCurrency.Currency_Select();
            dataGridView1.DataSource = dt;
            dataGridView1.Refresh(); 

            // Shades rows 0, 2, 4 and so on; with 5 rows, rows 0, 2 and 4 get the colour. The same
            // loop appears after delete and query.
            if (dataGridView1.Rows.Count != 0)
            for (int i = 0; i < dataGridView1.Rows.Count; i = i + 2)
            {
                dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.AliceBlue;
            }
    
            // Selects the item whose CmdCode is 4, the same value cmdNew_Click sets.
            CurrencyID1.SelectedValue = 4;

        }




        /*****************************/
        /* 关闭当前的窗口 */
        /*****************************/
        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();

        }


        /// <summary>
        /// Only controls placed directly on the form are walked, not those inside the group boxes,
        /// so here only Title qualifies. It is hidden and its text is painted onto the picture box
        /// at the label's position translated into the box's coordinates.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            //Cycle through all controls on this form
            foreach (Control c in this.Controls)
            {
                //If the control is a label
                if (c is Label)
                {
                    Label lab = (Label)c;
                    if (lab.Name == "Title")
                    {
                        lab.Visible = false;
                    }
                    e.Graphics.DrawString(lab.Text, lab.Font, new SolidBrush(lab.ForeColor), lab.Left - pictureBox1.Left, lab.Top - pictureBox1.Top);
                }
            }
        }



        /*****************************/
        /* 响应窗体启动开始事件  */
        /*****************************/
        private void frmCurrency_Load(object sender, EventArgs e)
        {
            // Grid first, then the editor reset; the reset goes through the New permission check,
            // so a user without that right gets no reset here.
            this.Load_Info();
            this.cmdNew_Click(sender, e);
            // Removes Close from the window's system menu through Win32 calls, leaving cmdExit and
            // Escape as the ways out.
            int hMenu = Utility.GetSystemMenu((int)this.Handle, 0);
            Utility.RemoveMenu(hMenu, (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE);
      }


        /***********************/
        /* 新增记录信息*/
        /***********************/
        private void cmdNew_Click(object sender, EventArgs e)
        {
            // Permission is checked with the user number, the form's Tag and this button's Tag; a
            // false result stops the handler before any field changes.
            DRights myDrights = new DRights();

            // 依据功能进入权限检查:数据新增 
            if (myDrights.Right_SubMenuItem(Settings.Default.UserNo,
                                        Convert.ToInt32(this.Tag),
                                        Convert.ToInt32(cmdNew.Tag),
                                        this) == false) return;


            // "0" tells cmdSave_Click to allocate a new line number and tells cmdDelete_Click
            // there is nothing to delete. CurrencyID2 is not reset and keeps its last selection.
            LineNumber.Text = "0";
            this.CurrencyID1.SelectedValue = 4;
            this.TaxRate.Text = "";
            this.BeginDate.Value = DateTime.Today;
            this.EndDate.Value = DateTime.Today;
        }



        /***********************/
        /* 保存记录*/
        /***********************/
        private void cmdSave_Click(object sender, EventArgs e)
        {
            // Same permission check as New, using the Save button's Tag.
            DRights myDrights = new DRights();

            // 依据功能进入权限检查:数据保存 
            if (myDrights.Right_SubMenuItem(Settings.Default.UserNo,
                                        Convert.ToInt32(this.Tag),
                                        Convert.ToInt32(cmdSave.Tag),
                                        this) == false) return;


            try
            {


                int iCurrencyID1 = 0;
                int iCurrencyID2 = 0;
                int iLineNumber = 0;
                double dTaxRate = 0;


                if (TaxRate.Text.Length == 0)
                {
                    MessageBox.Show(this, Resources.INPUT, "Contoso Finance",
                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


                // A new row gets its number from Currency_LineNumber before the user confirms, so
                // cancelling the prompt later simply discards that number on the client.
                if (LineNumber.Text == "0")
                {
                    iLineNumber = myDCurrency.Currency_LineNumber();
                }
                else
                {
                    iLineNumber = Convert.ToInt32(LineNumber.Text);
                }

                iCurrencyID1 = Convert.ToInt32(CurrencyID1.SelectedValue);
                iCurrencyID2 = Convert.ToInt32(CurrencyID2.SelectedValue);
                dTaxRate = Convert.ToDouble(TaxRate.Text);

                // The pickers use the short format, so parsing their Text in the current culture
                // yields the date at midnight, dropping any time of day.
                DateTime dBeginDate = Convert.ToDateTime(BeginDate.Text);
                DateTime dEndDate = Convert.ToDateTime(EndDate.Text);

                // A currency code of 0 ends the save with no message.
                if (iCurrencyID1 == 0 || iCurrencyID2 == 0) return;
                // A begin date after the end date is rejected with the same Duplicate message as
                // an overlap.
                if (dBeginDate > dEndDate)
                {
                    MessageBox.Show(this, Resources.Duplicate, "Contoso Finance",
                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


                  //***********************************/
                 //* 检查是否有重复*/
                //***********************************/
               
                DataTable dtCheckTaxRate1;
                // For a new row each end of the range is checked with Currency_CurrencyID_Check;
                // for an existing row Currency_CurrencyID_Check2 also receives its line number.
                // Any returned row stops the save.
                DataTable dtCheckTaxRate2;

                if (LineNumber.Text == "0")
                {
                    dtCheckTaxRate1 = myDCurrency.Currency_CurrencyID_Check(iCurrencyID1,
                                                        iCurrencyID2,
                                                        dBeginDate);
                    if (dtCheckTaxRate1.Rows.Count != 0)
                    {
                        MessageBox.Show(this, Resources.Duplicate, "Contoso Finance",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    dtCheckTaxRate2 = myDCurrency.Currency_CurrencyID_Check(iCurrencyID1,
                                                            iCurrencyID2,
                                                            dEndDate);
                    if (dtCheckTaxRate2.Rows.Count != 0)
                    {
                        MessageBox.Show(this, Resources.Duplicate, "Contoso Finance",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    dtCheckTaxRate1 = myDCurrency.Currency_CurrencyID_Check2(iCurrencyID1,
                                                        iCurrencyID2,
                                                        Convert.ToInt32(LineNumber.Text),
                                                        dBeginDate);
                    if (dtCheckTaxRate1.Rows.Count != 0)
                    {
                        MessageBox.Show(this, Resources.Duplicate, "Contoso Finance",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    dtCheckTaxRate2 = myDCurrency.Currency_CurrencyID_Check2(iCurrencyID1,
                                                            iCurrencyID2,
                                                            Convert.ToInt32(LineNumber.Text),
                                                            dEndDate);
                    if (dtCheckTaxRate2.Rows.Count != 0)
                    {
                        MessageBox.Show(this, Resources.Duplicate, "Contoso Finance",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                }

                // A rate whose range lies wholly inside the new one holds neither of its dates, but
                // it starts between them.
                foreach (DataRow row in myDCurrency.Currency_Query(iCurrencyID1, iCurrencyID2, dBeginDate).Rows)
                {
                    // Line numbers are compared as text, so the row being edited is skipped only
                    // when its grid value matches LineNumber.Text exactly; for a new row the text
                    // is "0".
                    if (Convert.ToDateTime(row["BeginDate"]) <= dEndDate && row["LineNumber"].ToString() != LineNumber.Text)
                    {
                        MessageBox.Show(this, Resources.Duplicate, "Contoso Finance",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                DialogResult result;
                result = MessageBox.Show(this, Resources.SAVE1, "Contoso Finance",
                  MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    // The reader is read once to learn whether the number exists and closed before
                    // the write, so no open reader is held during Currency_Opertion.
                    SqlDataReader dr = myDCurrency.Currency_LineNumber_Exists(iLineNumber);
                    bool bExists = dr.Read();
                    dr.Close();

                    // The mode argument selects the operation: 2 updates the existing line, 1
                    // inserts it.
                    if (bExists)
                    {
                        myDCurrency.Currency_Opertion(iCurrencyID1,
                                                    iCurrencyID2,
                                                    iLineNumber,
                                                    dTaxRate,
                                                    dBeginDate,
                                                    dEndDate,
                                                    2);  //修改
                    }
                    else
                    {
                        myDCurrency.Currency_Opertion(iCurrencyID1,
                                                    iCurrencyID2,
                                                    iLineNumber,
                                                    dTaxRate,
                                                    dBeginDate,
                                                    dEndDate,
                                                    1);  //增加
                    }


                    // Reload, then reset the editor (through the New permission check again), then
                    // confirm to the user.
                    Load_Info();
                    cmdNew_Click(sender, e);

                    MessageBox.Show(this, Resources.SAVED1, "Contoso Finance",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                // Any conversion or data-access exception ends up here and is shown with its own
                // message; nothing is saved after the throw.
                MessageBox.Show(this, ex.Message, "Contoso Finance",
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }



        /***********************/
        /* 选择记录*/
        /***********************/
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Cells are looked up by column Name, not DataPropertyName, so renaming a column in
            // the designer breaks these lookups.
            this.CurrencyID1.SelectedValue = Convert.ToInt32(this.dataGridView1.CurrentRow.Cells["CurrencyID11"].Value);
            this.CurrencyID2.SelectedValue = Convert.ToInt32(this.dataGridView1.CurrentRow.Cells["CurrencyID22"].Value);
            this.TaxRate.Text = this.dataGridView1.CurrentRow.Cells["TaxRate1"].Value.ToString();
            // A nonzero line number here switches Save into edit mode and enables Delete.
            this.LineNumber.Text = this.dataGridView1.CurrentRow.Cells["LineNumber1"].Value.ToString();


            // The direct cast expects a DateTime in the cell; a DBNull value would throw
            // InvalidCastException.
            this.BeginDate.Value = (DateTime)this.dataGridView1.CurrentRow.Cells["BeginDate1"].Value;
            this.EndDate.Value = (DateTime)this.dataGridView1.CurrentRow.Cells["EndDate1"].Value;
        }


        /**************************/
        /* 删除记录*/
        /**************************/
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            // Same permission check, using the Delete button's Tag.
            DRights myDrights = new DRights();

            // 依据功能进入权限检查 :数据删除 
            if (myDrights.Right_SubMenuItem(Settings.Default.UserNo,
                                        Convert.ToInt32(this.Tag),
                                        Convert.ToInt32(cmdDelete.Tag),
                                        this) == false) return;

            try
            {
                // CurrencyID is not set by a grid click; it holds the base currency, and only its
                // Text is tested below.
                Int32 CurrencyID = Convert.ToInt32(this.CurrencyID.SelectedValue);
                string CurrencyIDName = this.CurrencyID.Text.ToString();
                // Non-numeric text throws here and the empty catch at the end swallows it, so the
                // delete silently does nothing.
                int iLineNumber = Convert.ToInt32(LineNumber.Text);

                // A new, unsaved row (line number 0) or an empty currency combo cancels the delete
                // without a message.
                if (CurrencyIDName.Length == 0 || iLineNumber == 0)
                {
                    return;
                }


                 //***********/
                //*检查该币种下是否存在数据*/
             //***********/
                if (myDCurrency.Currency_TaxRate_Exists(iLineNumber, Convert.ToInt32(Settings.Default.CurrencyID)) == 1)
                {
                    // A result of 1 from Currency_TaxRate_Exists blocks the delete with a warning.
                    MessageBox.Show(this, Resources.COMPANYLOCK, "Contoso Finance",
                      MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }



                DialogResult result;

                result = MessageBox.Show(this, Resources.DELETE1, "Contoso Finance",
                  MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {

                    myDCurrency.Currency_Delete(iLineNumber);
                    // The editor is reset before the grid is rebound; the rebinding here calls
                    // Currency_Select directly instead of Load_Info.
                    cmdNew_Click(sender, e);
                    dataGridView1.DataSource = myDCurrency.Currency_Select();

                    if (dataGridView1.Rows.Count != 0)
                        for (int i = 0; i < dataGridView1.Rows.Count; i = i + 2)
                        {
                            dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.AliceBlue;
                        }

                    MessageBox.Show(this, Resources.DELETED1, "Contoso Finance",
                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Escape before the focused control does.
        /// </summary>
        private void frmCurrency_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Setting DialogResult marks the form as cancelled for a caller that showed it
                // modally; Close then closes it in either case.
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /***********************/
        /* 查询信息   */
        /***********************/
        private void cmdQuery_Click(object sender, EventArgs e)
        {
            // Same permission check, using the Query button's Tag.
            DRights myDrights = new DRights();

            // 依据功能进入权限检查:查询
            if (myDrights.Right_SubMenuItem(Settings.Default.UserNo,
                                        Convert.ToInt32(this.Tag),
                                        Convert.ToInt32(cmdQuery.Tag),
                                        this) == false) return;


            Int32 Currency1 = Convert.ToInt32(this.QueryCurrency1.SelectedValue);
            Int32 Currency2 = Convert.ToInt32(this.QueryCurrency2.SelectedValue);
            DateTime dDate = Convert.ToDateTime(this.QueryDate.Text);

            // The result depends on the two currency codes and the date; the date picker's Text is
            // parsed like the dates in cmdSave_Click.
            DataTable dt = myDCurrency.Currency_Query(Currency1, Currency2, dDate);

            // On an empty result the grid keeps what it showed before and focus returns to the
            // first query currency.
            if ((dt.Rows.Count == 0) | (dt == null))
            {
                MessageBox.Show(this, Resources.NODATA, "Contoso Finance",
                                      MessageBoxButtons.OK, 
                                      MessageBoxIcon.Information);

                this.QueryCurrency1.Focus();
            }
            else
            {
                // The filtered table stays in the grid until the next save, delete or load rebinds
                // the full table.
                dataGridView1.DataSource = dt;
                dataGridView1.Refresh();

                if (dataGridView1.Rows.Count != 0)
                for (int i = 0; i < dataGridView1.Rows.Count; i = i + 2)
                {
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.AliceBlue;
                }
            }
        }


        /***********************/
        /* 验证税率的位数 */
        /***********************/
        private void TaxRate_TextChanged(object sender, EventArgs e)
        {
            // The text is captured before any clearing, and the decimal check below works on this
            // captured copy.
            string snum = TaxRate.Text.ToString();
            if ((Utility.IsNumeric (snum) == false))
            {
                // Assigning Text raises TextChanged again, so this handler re-enters with the
                // empty string.
                TaxRate.Text = "";
            }

            try
            {
                // Takes the text from the decimal point to the end; without a point IndexOf
                // returns -1, Substring throws and the catch leaves the input unchecked.
                int iCount = snum.Substring(Convert.ToInt32(snum.IndexOf('.')),
                                               snum.Length - Convert.ToInt32(snum.IndexOf('.'))).ToString().Length;
                // The length includes the point, so more than 7 means more than six decimals,
                // matching the grid's N6 format. Example: "0.1234567" gives ".1234567", length 8.
                if (iCount > 7)
                {
                    MessageBox.Show(this, Resources.TAXRATE, "Contoso Finance",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Drops the last character, so "0.1234567" becomes "0.123456"; the re-raised
                    // event then measures ".123456", length 7, and accepts it.
                    TaxRate.Text = snum.Substring(0, snum.Length - 1).ToString();
                }
            }
            catch
            {

            }
        }


        /*************************/
        /* 单元格数据处理错误 */
        /*************************/
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

   
        }
       


    }

}
