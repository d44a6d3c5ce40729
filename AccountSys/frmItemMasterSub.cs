/*
 * Edits one item master record in a dialog opened from a frmItemMaster parent, and can also
 * create, delete and step through records. The constructor binds the combo boxes; on Load,
 * Load_Info copies myItemMasterInfo into the controls and sets state to NEW or EDIT. That state
 * string decides whether Item_Number takes typed text or only listed numbers, whether save checks
 * for a duplicate, and whether choosing a number loads its record from the database. Data_Move
 * walks the rows of myItemMasterInfo.dataGridTable through its currentRow and keeps the parent's
 * selection in step. Save and delete write through DItemMaster and then call the parent's
 * Load_Info to refresh it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using AccModels;
using AccDAL;
using AccountSys.Properties;

namespace AccountSys
{
    public partial class frmItemMasterSub : Form
    {
        private string FormName = null;
        /// <summary>
        /// Starts as "NEW" so that binding Item_Number in the constructor, which can change the
        /// combo's text, does not start the EDIT-only record lookup in Item_Number_TextChanged.
        /// </summary>
        private string _State = "NEW";
        /// <summary>
        /// Supplied by the caller; Load_Info reads it on Load, Data_Move reads its dataGridTable
        /// and currentRow, and cmdSave_Click writes the edited values into it before handing it to
        /// ItemMaster_Operation.
        /// </summary>
        private ItemMasterInfo MYItemMasterInfo = null;
        private DItemMaster myDItemMaster = new DItemMaster();
        private DVoucherReport myDVoucherReport = new DVoucherReport();
        private DCustomer myDCustomer = new DCustomer();
        private DParameter myDParameter = new DParameter();

        /// <summary>
        /// Parent form; after a save or delete its Load_Info is called to refresh it, and Data_Move
        /// calls its SELECT_Index so its selection follows the row shown here.
        /// </summary>
        private frmItemMaster m_Form;
        public frmItemMasterSub(frmItemMaster p_Form)
        {
            InitializeComponent();

            // Load_Combo runs before m_Form is assigned, which works because it does not touch the
            // parent; the parent is only used once a button is pressed.
            Load_Combo();

            m_Form = p_Form;
        }

        /// <summary>
        /// Must be assigned before the form is shown, because frmItemMasterSub_Load calls
        /// Load_Info, which dereferences it and calls ToString on its string members, so none of
        /// those may be null.
        /// </summary>
        public ItemMasterInfo myItemMasterInfo
        {
            get
            {
                return MYItemMasterInfo;
            }
            set
            {
                MYItemMasterInfo = value;
            }
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // Only labels placed directly on the form are drawn; labels inside the group boxes
            // belong to those boxes' Controls and are skipped. Each is drawn relative to the
            // picture box, e.g. a label at Left 30 over a box at Left 10 is drawn at x 20.
            foreach (Control c in Controls)
                if (c is Label)
                {
                    Label l = (Label)c;

                    // Title is hidden so its text appears only as drawn on the picture box; the
                    // other labels stay visible and are drawn as well.
                    if (l.Name == "Title") l.Visible = false;

                    e.Graphics.DrawString(l.Text, l.Font, new SolidBrush(l.ForeColor), l.Left - pictureBox1.Left, l.Top - pictureBox1.Top);
                }
        }
        #region Components Functions
        public void Load_Info()
        {
            // Item_Number is set while state still holds its previous value; on the first load
            // that is "NEW", so the EDIT lookup in Item_Number_TextChanged does not run here.
            Item_Number.Text = myItemMasterInfo.item_Number.ToString();
            Item_Name.Text = myItemMasterInfo.item_Name.ToString();
            Short_Name.Text = myItemMasterInfo.short_Name.ToString();
            CreditGenNO.Text = myItemMasterInfo.creditGenNO.ToString();
            CreditName.Text = myItemMasterInfo.creditName.ToString();
            Tool_Size.Text = myItemMasterInfo.tool_Size.ToString();
            // Changing Item_Type raises Item_Type_SelectedValueChanged, which can replace the
            // CreditGenNO and CreditName text set just above with values looked up for the type.
            Item_Type.SelectedValue = myItemMasterInfo.item_Type;
            Stardard_Code.SelectedValue = myItemMasterInfo.stardard_Code;
            Currency_Code.SelectedValue = myItemMasterInfo.currency_Code;
            Price.Text = myItemMasterInfo.price.ToString();
            Address_Code.Text = myItemMasterInfo.address_Code.ToString();
            // order_Type 1 and 2 pick their own buttons; any other value, 3 included, checks
            // Order_Type3.
            if (Convert.ToInt32(myItemMasterInfo.order_Type) == 1)
            {
                Order_Type1.Checked = true;
            }
            else if (Convert.ToInt32(myItemMasterInfo.order_Type) == 2)
            {
                Order_Type2.Checked = true;
            }
            else
            {
                Order_Type3.Checked = true;
            }
            Remark.Text = myItemMasterInfo.remark.ToString();

            // An empty item number marks a blank record, so the combo allows typing a new number;
            // otherwise the number is limited to the listed entries and the existing key cannot be
            // typed over.
            if (myItemMasterInfo.item_Number.Length == 0)
            {
                state = "NEW";
                Item_Number.DropDownStyle = ComboBoxStyle.DropDown;
            }
            else
            {
                state = "EDIT";
                Item_Number.DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }

        public void Load_Combo()
        {
            //Item_Number
            Item_Number.DataSource = myDItemMaster.ItemMaster_Select();
            Item_Number.DisplayMember = "Item_Number";
            Item_Number.ValueMember = "Item_Number";

            // Each call gets a parameter list by the number passed. The shown column is CodeName
            // followed by the suffix from SQLHelper.AcLanguage, and CmdCode is the value that
            // Load_Info, Data_Move and the save set or read.
            Item_Type.DataSource = myDParameter.ParameterALL_Select(19);
            Item_Type.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            Item_Type.ValueMember = "CmdCode";

            Currency_Code.DataSource = myDParameter.ParameterALL_Select(1);
            Currency_Code.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            Currency_Code.ValueMember = "CmdCode";

            Stardard_Code.DataSource = myDParameter.ParameterALL_Select(18);
            Stardard_Code.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            Stardard_Code.ValueMember = "CmdCode";
        }

        #endregion

        #region Condition State
        /// <summary>
        /// Holds "NEW" or "EDIT", compared as exact strings. NEW lets Item_Number take free text
        /// and makes save reject a number that already exists; EDIT makes picking a number load
        /// that record.
        /// </summary>
        public string state
        {
            get
            {
                return _State;
            }
            set
            {
                _State = value;
            }
        }
        #endregion

        private void frmItemMasterSub_Load(object sender, EventArgs e)
        {
            // Runs here rather than in the constructor because myItemMasterInfo can only be set on
            // the instance after construction.
            Load_Info();

            // Remove the Close item from the system menu
            int hMenu = Utility.GetSystemMenu(Handle.ToInt32(), 0);
            Utility.RemoveMenu(hMenu, (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE);
        }

        #region Button & CheckBox Actions
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public string formName
        {
            get
            {
                return FormName;
            }
            set
            {
                FormName = value;
            }
        }

        /// <summary>
        /// The whole text is tested after every change; if Utility.IsNumeric rejects it the field
        /// is emptied rather than trimmed, so one bad character clears the price.
        /// </summary>
        private void Price_TextChanged(object sender, EventArgs e)
        {
            string PRICE = Price.Text.ToString();
            if (Utility.IsNumeric(PRICE) == false)
            {
                Price.Text = "";
            }
        }

        // Save
        private void cmdSave_Click(object sender, EventArgs e)
        {
            DRights myDRights = new DRights();
            // Rights are checked with the current user number, this form's Tag and the Save
            // button's Tag; a false result stops the save before any validation.
            bool check = myDRights.Right_SubMenuItem(Settings.Default.UserNo, Convert.ToInt32(Tag), Convert.ToInt32(cmdSave.Tag), this);
            if (!check) return;

            string itemNumber = Item_Number.Text.ToString();
            string itemName = Item_Name.Text.ToString();

            // First required group: number, type, short name and both credit fields. The credit
            // fields are read-only and filled by Item_Type_SelectedValueChanged, so they are empty
            // when its lookup failed.
            check = itemNumber.Length == 0 || Item_Type.Text.Length == 0 || Short_Name.Text.Length == 0 || CreditGenNO.Text.Length == 0 || CreditName.Text.Length == 0;
            if (check)
            {
                MessageBox.Show(this, Resources.INPUT, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Same message, but focus moves to Item_Name; name, currency and standard code form
            // the second required group.
            check = itemName.Length == 0 || Currency_Code.Text.Length == 0 || Stardard_Code.Text.Length == 0;
            if (check)
            {
                MessageBox.Show(this, Resources.INPUT, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Item_Name.Focus();
                return;
            }

            // The && keeps the database check to NEW mode; in EDIT the number is picked from the
            // list of existing items and would otherwise be found and refused.
            check = state == "NEW" && myDItemMaster.ItemMaster_ItemNumber_Exists(itemNumber) == 1;
            if (check)
            {
                MessageBox.Show(this, Resources.HaveExists, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Item_Number.Text = "";
                Item_Number.Focus();
                return;
            }

            myItemMasterInfo.item_Number = itemNumber;
            myItemMasterInfo.item_Name = itemName;
            myItemMasterInfo.short_Name = Short_Name.Text.ToString();
            myItemMasterInfo.creditGenNO = CreditGenNO.Text.ToString();
            myItemMasterInfo.creditName = CreditName.Text.ToString();
            myItemMasterInfo.tool_Size = Tool_Size.Text.ToString();

            // An empty selection text is stored as DBNull.Value; otherwise the bound CmdCode is
            // converted to int. The same rule follows for standard and currency codes.
            check = Item_Type.Text.ToString().Length == 0;
            if (check)
                myItemMasterInfo.item_Type = DBNull.Value;
            else
                myItemMasterInfo.item_Type = Convert.ToInt32(Item_Type.SelectedValue);

            check = Stardard_Code.Text.ToString().Length == 0;
            if (check)
                myItemMasterInfo.stardard_Code = DBNull.Value;
            else
                myItemMasterInfo.stardard_Code = Convert.ToInt32(Stardard_Code.SelectedValue);

            check = Currency_Code.Text.ToString().Length == 0;
            if (check)
                myItemMasterInfo.currency_Code = DBNull.Value;
            else
                myItemMasterInfo.currency_Code = Convert.ToInt32(Currency_Code.SelectedValue);

            // Price_TextChanged clears any text that Utility.IsNumeric rejects. An empty Price
            // is refused here before the conversion.
            if (Price.Text.Length == 0)
            {
                MessageBox.Show(this, Resources.INPUT, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Price.Focus();
                return;
            }
            myItemMasterInfo.price = Convert.ToDouble(Price.Text);
            myItemMasterInfo.address_Code = Address_Code.Text.ToString();
            myItemMasterInfo.remark = Remark.Text.ToString();


            // Mirrors Load_Info: 1 and 2 from their buttons, 3 for anything else.
            check = Order_Type1.Checked;
            if (check)
            {
                myItemMasterInfo.order_Type = 1;
            }
            else
            {
                check = Order_Type2.Checked;
                if (check)
                {
                    myItemMasterInfo.order_Type = 2;
                }
                else
                {
                    myItemMasterInfo.order_Type = 3;
                }
            }

            DialogResult result = MessageBox.Show(this, itemNumber + "  " + Resources.SAVE, "ITS System Service", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            check = result == DialogResult.Yes;
            if (check)
            {
                // Whether a row comes back for the number decides the operation, not state: an
                // existing row is updated with code 2 and edit stamps, otherwise it is inserted
                // with code 1 and input stamps.
                SqlDataReader reader = myDItemMaster.ItemMaster_ItemNumber(itemNumber);
                check = reader.Read();
                if (check)
                {
                    myItemMasterInfo.editDate = DateTime.Now;
                    myItemMasterInfo.editUser = Settings.Default.User.ToString();
                    myDItemMaster.ItemMaster_Operation(myItemMasterInfo, 2);
                }
                else
                {
                    myItemMasterInfo.inputDate = DateTime.Now;
                    myItemMasterInfo.inputUser = Settings.Default.User.ToString();
                    myDItemMaster.ItemMaster_Operation(myItemMasterInfo, 1);
                }
                m_Form.Load_Info();
                // Once the item is saved it exists, so the number is locked to the list the same
                // way EDIT mode locks it in Load_Info. A new number is not in the list yet, so the
                // list is bound again to hold it.
                if (state == "NEW")
                {
                    Item_Number.DataSource = myDItemMaster.ItemMaster_Select();
                    Item_Number.SelectedValue = itemNumber;
                }
                Item_Number.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                state = "EDIT";
                MessageBox.Show(this, itemNumber + "  " + Resources.SAVED, "ITS System Serice", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // Delete
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            DRights myDRights = new DRights();
            // Same rights check as save, using the Delete button's Tag.
            bool check = myDRights.Right_SubMenuItem(Settings.Default.UserNo, Convert.ToInt32(Tag), Convert.ToInt32(cmdDelete.Tag), this);
            if (!check) return;

            string itemNumber = Item_Number.Text.ToString();
            check = itemNumber.Length == 0;
            // With no number there is nothing to delete, so it returns without a message.
            if (check)
                return;

            // A result of 1 from ItemMaster_ItemNumber_ALL_EXISTS blocks the delete with the
            // COMPANYLOCK warning.
            check = myDItemMaster.ItemMaster_ItemNumber_ALL_EXISTS(itemNumber) == 1;
            if (check)
            {
                MessageBox.Show(this, Resources.COMPANYLOCK, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult result = MessageBox.Show(this, itemNumber + "  " + Resources.DELETE, "ITS System Service", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            check = result == DialogResult.Yes;
            if (check)
            {
                myDItemMaster.ItemMaster_Delete(itemNumber);
                // new_load clears the fields and sets state to NEW before the list is rebound, so
                // any text change the rebind raises does not load a record into the cleared
                // fields; state becomes EDIT only afterwards.
                new_load();
                m_Form.Load_Info();

                Item_Number.DataSource = myDItemMaster.ItemMaster_Select();
                Item_Number.DisplayMember = "Item_Number";
                Item_Number.ValueMember = "Item_Number";
                MessageBox.Show(this, itemNumber + "  " + Resources.DELETED, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Information);

                state = "EDIT";
            }
        }

        /// <summary>
        /// Unlike cmdNew_Click it skips the rights check and leaves Item_Number's drop-down style
        /// and Address_Name as they are; neither resets Currency_Code or Stardard_Code.
        /// </summary>
        public void new_load()
        {
            // Clearing Item_Number is harmless even in EDIT, since Item_Number_TextChanged returns
            // on empty text.
            Item_Number.Text = "";
            Item_Name.Text = "";
            Short_Name.Text = "";
            CreditGenNO.Text = "";
            CreditName.Text = "";
            Tool_Size.Text = "";
            // Item_Type_SelectedValueChanged skips its lookup for a value of 0 or null, so the
            // credit fields cleared above stay empty.
            Item_Type.SelectedValue = 0;
            Price.Text = "0";
            Address_Code.Text = "";
            Order_Type1.Checked = true;
            Remark.Text = "";

            state = "NEW";
        }
        #endregion
        #region Previous & Next Data
        /// <summary>
        /// OperationModel 1 is first, 2 previous, 3 next, 4 last; any other value keeps currentRow
        /// and redisplays that row.
        /// </summary>
        public void Data_Move(int OperationModel)
        {
            DataTable dataTable = myItemMasterInfo.dataGridTable;
            if (dataTable == null || dataTable.Rows.Count == 0) return;

            int rowListTotal = Convert.ToInt32(dataTable.Rows.Count);
            int rowListSequence = myItemMasterInfo.currentRow;

            switch (OperationModel)
            {
                case 1: rowListSequence = 0; break;
                case 2: rowListSequence -= 1; break;
                case 3: rowListSequence += 1; break;
                case 4: rowListSequence = rowListTotal - 1; break;
            }

            // Out-of-range moves do nothing: with 5 rows and currentRow 4, next gives 5, above the
            // last index 4, and returns; with currentRow 0, previous gives -1 and returns.
            // currentRow stays unchanged in both.
            if (!(rowListSequence <= rowListTotal - 1 && rowListSequence != -1)) return;

            // If state is already EDIT, this assignment raises the lookup in
            // Item_Number_TextChanged; the assignments below then write the grid row's own values
            // over it.
            Item_Number.Text = dataTable.Rows[rowListSequence]["Item_Number"].ToString();
            Item_Name.Text = dataTable.Rows[rowListSequence]["Item_Name"].ToString();
            Short_Name.Text = dataTable.Rows[rowListSequence]["Short_Name"].ToString();
            CreditGenNO.Text = dataTable.Rows[rowListSequence]["CreditGenNO"].ToString();
            CreditName.Text = dataTable.Rows[rowListSequence]["CreditName"].ToString();
            Tool_Size.Text = dataTable.Rows[rowListSequence]["Tool_Size"].ToString();

            // This table names the columns ItemType, StardardCode, CurrencyCode and OrderType,
            // while the single-item table in Item_Number_TextChanged uses Item_Type,
            // Stardard_Code, Currency_Code and Order_Type; a column change must keep both. Empty
            // text is shown as value 0.
            if (dataTable.Rows[rowListSequence]["ItemType"].ToString().Length == 0)
            {
                Item_Type.SelectedValue = 0;
            }
            else
            {
                // A type change here raises Item_Type_SelectedValueChanged, which can overwrite
                // the row's CreditGenNO and CreditName written above.
                Item_Type.SelectedValue = Convert.ToInt32(dataTable.Rows[rowListSequence]["ItemType"]);
            }

            if (dataTable.Rows[rowListSequence]["StardardCode"].ToString().Length == 0)
            {
                Stardard_Code.SelectedValue = 0;
            }
            else
            {
                Stardard_Code.SelectedValue = Convert.ToInt32(dataTable.Rows[rowListSequence]["StardardCode"]);
            }

            if (dataTable.Rows[rowListSequence]["CurrencyCode"].ToString().Length == 0)
            {
                Currency_Code.SelectedValue = 0;
            }
            else
            {
                Currency_Code.SelectedValue = Convert.ToInt32(dataTable.Rows[rowListSequence]["CurrencyCode"]);
            }

            Price.Text = dataTable.Rows[rowListSequence]["Price"].ToString();
            Address_Code.Text = dataTable.Rows[rowListSequence]["Address_Code"].ToString();
            Remark.Text = dataTable.Rows[rowListSequence]["Remark"].ToString();

            if (Convert.ToInt32(dataTable.Rows[rowListSequence]["OrderType"]) == 1)
            {
                Order_Type1.Checked = true;
            }
            else if (Convert.ToInt32(dataTable.Rows[rowListSequence]["OrderType"]) == 2)
            {
                Order_Type2.Checked = true;
            }
            else
            {
                Order_Type3.Checked = true;
            }

            // The new position is stored back and the parent's selection moved to the same index,
            // so the next move starts from here.
            myItemMasterInfo.currentRow = rowListSequence;
            m_Form.SELECT_Index(rowListSequence);
            state = "EDIT";
        }
        #endregion

        #region Preview & Next & First & Last
        private void first_Click(object sender, EventArgs e)
        {
            Data_Move(1);
        }

        private void Preview_Click(object sender, EventArgs e)
        {
            Data_Move(2);
        }

        private void next_Click(object sender, EventArgs e)
        {
            Data_Move(3);
        }

        private void Last_Click(object sender, EventArgs e)
        {
            Data_Move(4);
        }

        /// <summary>
        /// Wired to both TextChanged and SelectedIndexChanged. It acts only in EDIT, where the
        /// combo is a drop-down list, so picking a listed number loads that record; in NEW, typing
        /// a number leaves the entered fields alone.
        /// </summary>
        private void Item_Number_TextChanged(object sender, EventArgs e)
        {
            if (state == "EDIT")
            {
                string itemnumber = Item_Number.Text.ToString();

                if (itemnumber.Length == 0)
                {
                    return;
                }
                // The reader only tests that the number exists and is closed before a second query
                // fetches the full row.
                SqlDataReader reader = myDItemMaster.ItemMaster_ItemNumber(itemnumber);
                bool found = reader.Read();
                reader.Close();
                if (found)
                {
                    DataTable dataTable = myDItemMaster.ItemMaster_Select_ItemNumber(itemnumber);
                    // Only the first returned row is used.
                    Item_Name.Text = dataTable.Rows[0]["Item_Name"].ToString();
                    Short_Name.Text = dataTable.Rows[0]["Short_Name"].ToString();
                    CreditGenNO.Text = dataTable.Rows[0]["CreditGenNO"].ToString();
                    CreditName.Text = dataTable.Rows[0]["CreditName"].ToString();
                    Tool_Size.Text = dataTable.Rows[0]["Tool_Size"].ToString();
                    if (dataTable.Rows[0]["Item_Type"].ToString().Length == 0)
                    {
                        Item_Type.SelectedValue = 0;
                    }
                    else
                    {
                        Item_Type.SelectedValue = dataTable.Rows[0]["Item_Type"];
                    }

                    if (dataTable.Rows[0]["Stardard_Code"].ToString().Length == 0)
                    {
                        Stardard_Code.SelectedValue = 0;
                    }
                    else
                    {
                        Stardard_Code.SelectedValue = dataTable.Rows[0]["Stardard_Code"];
                    }

                    if (dataTable.Rows[0]["Currency_Code"].ToString().Length == 0)
                    {
                        Currency_Code.SelectedValue = 0;
                    }
                    else
                    {
                        Currency_Code.SelectedValue = dataTable.Rows[0]["Currency_Code"];
                    }

                    Price.Text = dataTable.Rows[0]["Price"].ToString();
                    Address_Code.Text = dataTable.Rows[0]["Address_Code"].ToString();
                    Remark.Text = dataTable.Rows[0]["Remark"].ToString();

                    if (Convert.ToInt32(dataTable.Rows[0]["Order_Type"]) == 1)
                    {
                        Order_Type1.Checked = true;
                    }
                    else if (Convert.ToInt32(dataTable.Rows[0]["Order_Type"]) == 2)
                    {
                        Order_Type2.Checked = true;
                    }
                    else
                    {
                        Order_Type3.Checked = true;
                    }
                    state = "EDIT";
                }
            }
        }

        private void Order_Type1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void Order_Type2_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion

        private void cmdNew_Click(object sender, EventArgs e)
        {
            DRights myDRights = new DRights();
            bool check = myDRights.Right_SubMenuItem(Settings.Default.UserNo, Convert.ToInt32(Tag), Convert.ToInt32(cmdNew.Tag), this);
            if (!check) return;

            // The combo returns to free-text style first so a new number can be typed;
            // Address_Name is cleared here because Address_Code_TextChanged returns on empty text
            // without touching it.
            Item_Number.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            Item_Number.Text = "";
            Item_Name.Text = "";
            Short_Name.Text = "";
            CreditGenNO.Text = "";
            CreditName.Text = "";
            Tool_Size.Text = "";
            Item_Type.SelectedValue = 0;
            Price.Text = "0";
            Address_Code.Text = "";
            Address_Name.Text = "";
            Order_Type1.Checked = true;
            Remark.Text = "";

            state = "NEW";
        }

        private void frmItemMasterSub_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches this handler even when a child
            // control has focus; the form closes with DialogResult.Cancel.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Address_Code is read-only, so this runs when code sets its text. Each returned row
        /// overwrites Address_Name with its second column, so the last row wins; no row leaves the
        /// old name, and any exception is swallowed while finally still closes the reader.
        /// </summary>
        private void Address_Code_TextChanged(object sender, EventArgs e)
        {
            string customerCompanyCode = Address_Code.Text;
            if (customerCompanyCode.Length == 0)
                return;

            SqlDataReader customerReader = myDCustomer.Customer_CompanyCode(customerCompanyCode);
            try
            {
                while (customerReader.Read())
                {
                    Address_Name.Text = customerReader[1].ToString();
                }
            }
            catch { }
            finally
            {
                customerReader.Close();
            }
        }

        private void Address_Code_DoubleClick(object sender, EventArgs e)
        {
            // On OK the code is set first, which runs the lookup in Address_Code_TextChanged, and
            // then the dialog's own name overwrites the looked-up one.
            frmCustomerQuery frm = new frmCustomerQuery();
            frm.customerType = 1;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Address_Code.Text = frm.companyCode;
                Address_Name.Text = frm.companyName;
            }
        }

        /// <summary>
        /// Fills the read-only credit fields from the chosen type. A value of 0, or null which
        /// Convert.ToInt32 turns into 0, skips the lookup and leaves both fields as they are.
        /// </summary>
        private void Item_Type_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                int itemTypeValue = 0;
                itemTypeValue = Convert.ToInt32(Item_Type.SelectedValue);
                if (itemTypeValue != 0)
                {
                    DataTable _getCreditDataTable = myDItemMaster.ItemMaster_GETCreditGenNO(itemTypeValue);
                    CreditGenNO.Text = _getCreditDataTable.Rows[0]["CreditGenNO"].ToString();
                    CreditName.Text = _getCreditDataTable.Rows[0]["CreditName"].ToString();
                }

            }
            catch
            {
                // Any failure, such as a type with no credit row so Rows[0] is missing, or a value
                // Convert.ToInt32 cannot convert, empties both fields.
                CreditGenNO.Text = "";
                CreditName.Text = "";
            }
        }


    }
}
