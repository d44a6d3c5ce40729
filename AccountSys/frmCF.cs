/*
 * Maintains CF items grouped under CF types, with every read and write going through the AccDAL
 * DCF object. On load, the fields are cleared under a fresh CFID, a two-level tree of types and
 * their items is built, and the type combo is bound. Selecting an item node fills the fields and
 * sets state to "EDIT". Save and delete pass a DRights check, validate, call DCF, and then patch
 * the tree in place instead of rebuilding it. The state string and the CFID text box carry the
 * current record between handlers. Type maintenance opens frmCFType, and a type delete rebinds the
 * combo.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccModels;
using AccDAL;
using System.Data.SqlClient;

namespace AccountSys
{
    /// <summary>
    /// Summary description for frmCF.
    /// </summary>
    public class frmCF : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label Title_label;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// The data-access objects are created once per form instance and shared by every handler
        /// below.
        /// </summary>
        private AccDAL.DParameter myDParameter = new AccDAL.DParameter();
        private AccDAL.DCreditDetail myDCreditDetail = new AccDAL.DCreditDetail();
        private AccDAL.DCF myDCF = new AccDAL.DCF();
        private System.Windows.Forms.TextBox Name2;
        private System.Windows.Forms.TextBox Name1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label CFNO_label;
        private System.Windows.Forms.TextBox CFNO;
        private System.Windows.Forms.Label Name3_label;
        private System.Windows.Forms.Label Name2_label;
        private System.Windows.Forms.Label Name1_label;
        private System.Windows.Forms.TextBox Name3;
        private System.Windows.Forms.TextBox ShortName3;
        private System.Windows.Forms.TextBox ShortName2;
        private System.Windows.Forms.TextBox ShortName1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.TextBox CFID;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button cmdNew;
        /// <summary>
        /// Backing field behind cfMainInfo. The save handler builds its own CFMainInfo from the
        /// text boxes rather than reading this field.
        /// </summary>
        AccModels.CFMainInfo CFMainInfo = null;
        /// <summary>
        /// Holds "NEW" or "EDIT" as set by the handlers. button1_Click treats "NEW" as a reason to
        /// run the duplicate-number check.
        /// </summary>
        public string state
        {
            get { return _State; }
            set { _State = value; }
        }
        /// <summary>
        /// Starts as "NEW", so a save before any tree selection is checked as an insert.
        /// </summary>
        string _State = "NEW";
        public AccModels.CFMainInfo cfMainInfo
        {
            get { return  CFMainInfo ;}
            set { CFMainInfo = value; }
        }

        private System.Windows.Forms.Button cmdDeleteType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button cmdEditType;
        private System.Windows.Forms.Button cmdNewType;

        private System.Windows.Forms.ComboBox Balance;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox CFType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Load_Combo runs after InitializeComponent because it needs the CFType control to exist.
        /// The combo is therefore bound before the Load event fires.
        /// </summary>
        public frmCF()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            Load_Combo();
        }
        /// <summary>
        /// Builds one root node per CFType row. Each root's Tag holds the CFTypeID as a string and
        /// its text is "id -- name". Image 0 is used normally and image 1 when the node is
        /// selected.
        /// </summary>
        public void Load_Tree()
        {
            DataTable myDataTable = myDCF.CFType_Select();
            
            // Clearing first makes a repeated call rebuild the tree rather than append a second
            // copy of every type.
            treeView1.Nodes.Clear();
            // The filter "1=1" matches every row, so the loop visits all types in table order.
            DataRow[] myParentDataRow = myDataTable.Select("1=1");
            foreach (DataRow myDataRow in myParentDataRow)
            {
                TreeNode myParenentNode = new TreeNode();
                myParenentNode.Tag = myDataRow["CFTypeID"].ToString(); ;
                myParenentNode.Text = myDataRow["CFTypeID"] + " -- " + myDataRow["CFTypeName"].ToString(); ;
                myParenentNode.ImageIndex     = 0;
                myParenentNode.SelectedImageIndex = 1;
                treeView1.Nodes.Add(myParenentNode);
                // Children are fetched per type with one DAL call each, so a tree with 10 types
                // makes 11 queries in total.
                CreateChildNode(myParenentNode);
            }
            
        }
        /// <summary>
        /// Converts the parent's string Tag back to an int to query its items. Each child's Tag is
        /// the CFID, its text is "CFNO -- CFName", and it uses image 2 (1 when selected). Any
        /// exception is swallowed, leaving whatever children were added before the failure.
        /// </summary>
        public void CreateChildNode(TreeNode parentNode)
        {
            try
            {
                DataTable myDataTable = myDCF.CF_Select_CFTypeID(Convert.ToInt32(parentNode.Tag));
                DataRow[] myParentDataRow = myDataTable.Select("1=1");
                foreach (DataRow myDataRow in myParentDataRow)
                {
                    TreeNode myChildNode = new TreeNode();
                    myChildNode.Tag = myDataRow["CFID"].ToString(); ;
                    myChildNode.Text = myDataRow["CFNO"] + " -- " + myDataRow["CFName"];
                    myChildNode.ImageIndex = 2;
                    myChildNode.SelectedImageIndex = 1;
                    parentNode.Nodes.Add(myChildNode);
                }
            }
            catch 
            {

            }


        }
        /// <summary>
        /// Order matters here. cmdNew_Click_1 resets the fields and fetches a new CFID, but only if
        /// the rights check allows it. The tree is built next. Finally the Close item is removed
        /// from the window's system menu, so the form closes through Exit or Escape.
        /// </summary>
        private void frmCF_Load(object sender, System.EventArgs e)
        {
            cmdNew_Click_1(sender, e);
            Load_Tree();
            int hSysMenu = Utility.GetSystemMenu((int)this.Handle, 0);
            Utility.RemoveMenu(hSysMenu, (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE);
        }


        private void cmdExit_Click(object sender, System.EventArgs e)
        {
            this.Close();

        }

        private void cmdnew_Click(object sender, System.EventArgs e)
        {


        }
        /// <summary>
        /// Binds CFType to the type table. ValueMember CFTypeID is what the save handler reads
        /// through SelectedValue. Runs from the constructor and again after a type delete, so the
        /// list matches the database.
        /// </summary>
        public void Load_Combo()
        {

            DataTable myDataTable = myDCF.CFType_Select();
            CFType.DataSource = myDataTable;
            CFType.DisplayMember = "CFTypeName";
            CFType.ValueMember = "CFTypeID";

        }

        /// <summary>
        /// Draws the text of each Label held directly in the form's Controls onto the picture box.
        /// Labels inside groupBox1 are not in that collection. Positions are shifted into
        /// picture-box space: a label at Left 20 over a picture box at Left 12 is drawn at x 8.
        /// Title_label is hidden, so only its painted copy shows.
        /// </summary>
        private void pictureBox1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Draw all the label controls in the PictureBox
            foreach (Control c in this.Controls)
            {
                if (c is Label)
                {
                    Label l = (Label)c;
                    if (l.Name == "Title_label")
                    {
                        l.Visible = false;
                    }
                    e.Graphics.DrawString(l.Text, l.Font, new SolidBrush(l.ForeColor), l.Left - pictureBox1.Left, l.Top - pictureBox1.Top);
                }
            }
        }

        /// <summary>
        /// Passes the form Tag (72) and cmdNew's Tag (1) to the rights check. If that check
        /// refuses, nothing is cleared. CFType and Balance are not reset, so they keep their last
        /// selection.
        /// </summary>
        private void cmdNew_Click_1(object sender, System.EventArgs e)
        {
            AccDAL.DRights myDRights = new AccDAL.DRights();
            if (!myDRights.Right_SubMenuItem(Properties.Settings.Default.UserNo, Convert.ToInt32(this.Tag), Convert.ToInt32(cmdNew.Tag), this)) return;
            // The next CFID comes from the DAL and is kept as text. The save and delete handlers
            // convert it back with Convert.ToInt32.
            CFID.Text = myDCF.CF_CFID().ToString(); ;
            CFNO.Text = "";
            Name1.Text = "";
            Name2.Text = "";
            Name3.Text = "";
            ShortName1.Text = "";
            ShortName2.Text = "";
            ShortName3.Text = "";

            state = "NEW";

        }

        /// <summary>
        /// Saves the item in the fields. Every text field, the type and the balance side must be
        /// non-empty. When state is "NEW", CFNO must not exist yet; an edit checks it only when
        /// the number was changed, so the existing number can be kept.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            AccDAL.DRights myDRights = new AccDAL.DRights();
            // Same rights check as New, but with button1's Tag (4).
            if (!myDRights.Right_SubMenuItem(Properties.Settings.Default.UserNo, Convert.ToInt32(this.Tag), Convert.ToInt32(button1.Tag), this)) return;
            string CFNoTemp = CFNO.Text.ToString();
            // Only non-empty text is checked here; the type's value and the balance text are not
            // otherwise validated.
            if (CFNoTemp.Length == 0 || CFType.Text.Length==0 || Balance.Text.Length==0)
            {
                MessageBox.Show(this, Properties.Resources.INPUT, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;

            }
            if (Name1.TextLength == 0 || Name2.Text.Length == 0 || Name3.Text.Length == 0 
                || ShortName1.Text.Length==0 || ShortName2.Text.Length==0 || ShortName3.Text.Length==0)
            {
                MessageBox.Show(this, Properties.Resources.INPUT, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;

            }
            // CFID must be numeric text. An empty or non-numeric value makes Convert.ToInt32 throw
            // before any check runs.
            DataTable storedCF = myDCF.CF_SELECT_CFID(Convert.ToInt32(CFID.Text));
            // The number is checked when the state is new, when no stored row exists, or when the
            // number differs from the stored one. Example: an item stored as "A1" and saved as
            // "A1" skips the check; changing it to "A2" calls CF_CFNO_Exists. Only a result of 1
            // counts as a duplicate.
            if (state == "NEW" || storedCF.Rows.Count == 0 || CFNoTemp != storedCF.Rows[0]["CFNO"].ToString())
            {
                if (myDCF.CF_CFNO_Exists(CFNoTemp) == 1)
                {
                    MessageBox.Show(this, Properties.Resources.Duplicate, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    CFNO.Text = "";
                    CFNO.Focus();
                    return;
                }
            }

             DialogResult answer = MessageBox.Show(this, CFNoTemp + "  " + Properties.Resources.SAVE, "ITS System Service", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                // The model is filled from the fields. cfTypeID comes from the combo's bound
                // CFTypeID value, not from its displayed text.
                AccModels.CFMainInfo myCFMainInfo = new AccModels.CFMainInfo();
                myCFMainInfo.cfid = Convert.ToInt32(CFID.Text );
                myCFMainInfo.cfno = CFNO.Text.ToString ();
                myCFMainInfo.name1 = Name1.Text.ToString ();
                myCFMainInfo.name2 = Name2.Text.ToString();
                myCFMainInfo.name3 = Name3.Text.ToString ();
                myCFMainInfo.shortName1 = ShortName1.Text.ToString ();
                myCFMainInfo.shortName2 = ShortName2.Text.ToString();
                myCFMainInfo.shortName3 = ShortName3.Text.ToString ();
                myCFMainInfo.cfTypeID = Convert.ToInt32(CFType.SelectedValue);
                myCFMainInfo.balance = Balance.Text.ToString();
              
                SqlDataReader dr;
                TreeNode tNode;
                // Update versus insert is decided by whether a row for this CFID exists, not by
                // state. The reader is closed before CF_Opertion runs. An existing row leads to
                // operation code 2; otherwise code 1 is used.
                dr = myDCF.CF_Exists_CFID(Convert.ToInt32( CFID.Text));
                bool cfExists = dr.Read();
                dr.Close();
                if (cfExists)
                {
                    myDCF.CF_Opertion(myCFMainInfo, 2);
                    // Only the root whose Tag equals the selected cfTypeID is used. EditNode then
                    // looks for the item among that root's children only.
                    foreach (TreeNode tn in treeView1.Nodes)
                    {
                        tNode = tn;
                        if (tNode.Tag.ToString() == myCFMainInfo.cfTypeID.ToString())
                        {
                            // The node text uses the short name matching AcLanguage. With values
                            // 1, 2 and 3, shortName1, shortName2 or shortName3 is used. Any other
                            // value leaves the tree text unchanged.
                            if (AccDAL.SQLHelper.AcLanguage() == 1)
                            {
                                EditNode(tNode, myCFMainInfo.cfid.ToString(), myCFMainInfo.cfno + " -- " + myCFMainInfo.shortName1);
                            }
                            if (AccDAL.SQLHelper.AcLanguage() == 2)
                            {
                                EditNode(tNode, myCFMainInfo.cfid.ToString(), myCFMainInfo.cfno + " -- " + myCFMainInfo.shortName2);
                            }
                            if (AccDAL.SQLHelper.AcLanguage() == 3)
                            {
                                EditNode(tNode, myCFMainInfo.cfid.ToString(), myCFMainInfo.cfno + " -- " + myCFMainInfo.shortName3);
                            }
                        }

                    }
                }
                else
                {
                    // Insert path: the new item is appended under its type node, so the tree is
                    // not reloaded.
                    myDCF.CF_Opertion(myCFMainInfo, 1);
                    foreach (TreeNode tn in treeView1.Nodes)
                    {
                        tNode = tn;
                        if (tNode.Tag.ToString() == myCFMainInfo.cfTypeID.ToString())
                        {
                            if (AccDAL.SQLHelper.AcLanguage() == 1)
                            {
                                AddNode(tNode, myCFMainInfo.cfid.ToString(), myCFMainInfo.cfno + " -- " + myCFMainInfo.shortName1);
                            }
                            if (AccDAL.SQLHelper.AcLanguage() == 2)
                            {
                                AddNode(tNode, myCFMainInfo.cfid.ToString(), myCFMainInfo.cfno + " -- " + myCFMainInfo.shortName2);
                            }
                            if (AccDAL.SQLHelper.AcLanguage() == 3)
                            {
                                AddNode(tNode, myCFMainInfo.cfid.ToString(), myCFMainInfo.cfno + " -- " + myCFMainInfo.shortName3);
                            }
                        }
                    }

                }
                // Resets the form for the next entry. This runs its own rights check with cmdNew's
                // Tag, and the fields stay filled if that check refuses. The message uses
                // CFNoTemp, which was captured before the reset.
                cmdNew_Click_1(sender, e);
                MessageBox.Show(this, CFNoTemp + "  " + Properties.Resources.SAVED, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Information);

              
            }

        }

        private void cmdDelete_Click(object sender, System.EventArgs e)
        {
            AccDAL.DRights myDRights = new AccDAL.DRights();
            // The rights check uses cmdDelete's Tag (3). An empty CFNO ends the handler silently.
            if (!myDRights.Right_SubMenuItem(Properties.Settings.Default.UserNo, Convert.ToInt32(this.Tag), Convert.ToInt32(cmdDelete.Tag), this)) return;
            if ( CFNO.Text.Length == 0)  return;
            string CFNoTemp = CFNO.Text.ToString();
            int iCFIDTemp;
            // When CFID parses and a row exists, the stored number replaces the typed one. The
            // usage check and the messages then refer to the number as saved, not to an unsaved
            // edit.
            if (int.TryParse(CFID.Text, out iCFIDTemp))
            {
                DataTable myCFTable = myDCF.CF_SELECT_CFID(iCFIDTemp);
                if (myCFTable.Rows.Count > 0) CFNoTemp = myCFTable.Rows[0]["CFNO"].ToString();
            }

            // A non-zero result from the voucher lookup blocks the delete with a warning.
            if (myDCF.CF_VOUCHERDLT_Exists(CFNoTemp ) != 0)
            {
                MessageBox.Show(this, Properties.Resources.COMPANYLOCK, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult answer = MessageBox.Show(this, CFNoTemp  + "  " + Properties.Resources.DELETE, "ITS System Service", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                int iCFID;
                // The delete goes by CFID. Unlike the TryParse above, this conversion throws if
                // CFID is not numeric.
                iCFID = Convert.ToInt32(CFID.Text);
                myDCF.CF_Delete(iCFID);

                // Removes whatever node is selected in the tree. With no selection the resulting
                // exception is swallowed, and the database delete has already run.
                try
                {
                    TreeNode tNode = treeView1.SelectedNode;
                    tNode.Remove();
                }
                catch
                {

                }
                MessageBox.Show(this, CFNoTemp + "  " + Properties.Resources.DELETED, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Information);


                // CFID is left empty here, unlike New, which fetches a fresh id. A save straight
                // after a delete therefore fails in Convert.ToInt32 until New is pressed.
                CFID.Text = "";
                CFNO.Text = "";
                Name1.Text = "";
                Name2.Text = "";
                Name3.Text = "";
                ShortName1.Text = "";
                ShortName2.Text = "";
                ShortName3.Text = "";
                state = "NEW";
            }
        }

        /// <summary>
        /// Type nodes at level 0 are ignored. For an item node, the fields are loaded from the
        /// first row returned for its CFID, and the form switches to "EDIT" so that saving updates
        /// the record and checks the number only when it was changed.
        /// </summary>
        private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Level 0 nodes are type roots, whose Tag is a CFTypeID rather than a CFID.
            if (treeView1.SelectedNode.Level == 0) return;

            int CFID1 ;
            CFID1 =Convert.ToInt32(treeView1.SelectedNode.Tag);
            // Rows[0] is read without a count check, so a CFID with no row throws here.
            DataTable myDataTable = myDCF.CF_SELECT_CFID(CFID1);

            CFID.Text = myDataTable.Rows[0]["CFID"].ToString();
            // Assigning SelectedValue selects the combo entry whose bound CFTypeID equals the
            // stored one.
            CFType.SelectedValue = myDataTable.Rows[0]["CFTypeID"];
            CFNO.Text = myDataTable.Rows[0]["CFNO"].ToString();
            Balance.Text = myDataTable.Rows[0]["Balance"].ToString();
           
            Name1.Text = myDataTable.Rows[0]["Name1"].ToString();
            Name2.Text = myDataTable.Rows[0]["Name2"].ToString();
            Name3.Text = myDataTable.Rows[0]["Name3"].ToString();
            ShortName1.Text = myDataTable.Rows[0]["ShortName1"].ToString();
            ShortName2.Text = myDataTable.Rows[0]["ShortName2"].ToString();
            ShortName3.Text = myDataTable.Rows[0]["ShortName3"].ToString();
           
           state = "EDIT";
        }
        /// <summary>
        /// Matches children by their Tag string and updates the first match only. It also switches
        /// the whole tree to LabelEdit mode. If no child matches, nothing changes.
        /// </summary>
        private void EditNode(TreeNode MainNode, string NodeTag, string NodeText)
        {
            foreach (TreeNode thisNode in MainNode.Nodes)
            {
                if (thisNode.Tag.ToString() == NodeTag)
                {
                    this.treeView1.LabelEdit = true;
                    thisNode.Tag = NodeTag;
                    thisNode.Text = NodeText;
                    break; // when found return to the calling function. If multiple instances of the same node should be found, remove break.
                }
            }
        }
        /// <summary>
        /// BeginUpdate and EndUpdate suppress repainting while the node is added. The image indexes
        /// match those used by CreateChildNode.
        /// </summary>
        private void AddNode(TreeNode MainNode, string NodeTag, string NodeText)
        {
            treeView1.BeginUpdate();
            TreeNode newNode = new TreeNode();
            newNode.Tag = NodeTag;
            newNode.Text = NodeText;
            newNode.ImageIndex = 2;
            newNode.SelectedImageIndex = 1;
            MainNode.Nodes.Add(newNode);
            treeView1.EndUpdate();
        }

        /// <summary>
        /// Opens the type dialog modally. It gets this form, a new id from CFTYPE_CFTypeID and
        /// three blank names. This handler does not reload the tree or combo afterwards.
        /// </summary>
        private void cmdNewType_Click(object sender, System.EventArgs e)
        {
            frmCFType frmCFType1 = new frmCFType(this);
            frmCFType1.cfTypeID = myDCF.CFTYPE_CFTypeID();
            frmCFType1.cfTypeName1 = "";
            frmCFType1.cfTypeName2 = "";
            frmCFType1.cfTypeName3 = "";
            frmCFType1.ShowDialog();
        }

        /// <summary>
        /// Level 1 item nodes return early, so only type roots reach the dialog. With no selected
        /// node, or no row for the id, the exception lands in the empty catch and nothing opens.
        /// </summary>
        private void cmdEditType_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (treeView1.SelectedNode.Level == 1) return;

                int CFTypeID1;
                CFTypeID1 = Convert.ToInt32(treeView1.SelectedNode.Tag);
                DataTable myDataTable = myDCF.CFTYPE_Select_CFTypeID(CFTypeID1);
                frmCFType frmCFType1 = new frmCFType(this);
                frmCFType1.cfTypeID = Convert.ToInt32(myDataTable.Rows[0]["CFTypeID"]);
                frmCFType1.cfTypeName1 = myDataTable.Rows[0]["CFTypeName1"].ToString();
                frmCFType1.cfTypeName2 = myDataTable.Rows[0]["CFTypeName2"].ToString();
                frmCFType1.cfTypeName3 = myDataTable.Rows[0]["CFTypeName3"].ToString();
                frmCFType1.ShowDialog();
            }

            catch
            {

            }
        }

        /// <summary>
        /// Type delete uses the same root-only filter as edit. CF_CFTypeID_Exists returning 1 means
        /// the type is still in use, so the delete is refused.
        /// </summary>
        private void cmdDeleteType_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (treeView1.SelectedNode.Level == 1) return;


                string CFTypeName1;
                int CFTypeID1;

                CFTypeName1 = treeView1.SelectedNode.Text.ToString();
                CFTypeID1 = Convert.ToInt32(treeView1.SelectedNode.Tag);

                if (myDCF.CF_CFTypeID_Exists(CFTypeID1) == 1)
                {
                    MessageBox.Show(this, Properties.Resources.COMPANYLOCK, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                
                TreeNode tNode = treeView1.SelectedNode;
                DialogResult answer = MessageBox.Show(this, CFTypeID1.ToString() + "  " + Properties.Resources.DELETE, "ITS System Service", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer == DialogResult.Yes)
                {
                    
                    // The node is removed before CFType_Delete runs. If the DAL call throws, the
                    // empty catch hides it and the node stays gone until the tree is rebuilt.
                    // Load_Combo then rebinds the type list.
                    treeView1.Nodes.Remove(tNode);
                    myDCF.CFType_Delete(CFTypeID1);
                    Load_Combo();


                    MessageBox.Show(this, CFTypeID1.ToString() + "  " + Properties.Resources.DELETED, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }

            catch
            {

            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches the form even while a text box has focus. This key
        /// is one of the two ways left to close the form.
        /// </summary>
        private void frmCF_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCF));
            this.Title_label = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Balance = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.CFType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.CFID = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.ShortName3 = new System.Windows.Forms.TextBox();
            this.cmdNew = new System.Windows.Forms.Button();
            this.ShortName2 = new System.Windows.Forms.TextBox();
            this.ShortName1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Name3_label = new System.Windows.Forms.Label();
            this.Name2_label = new System.Windows.Forms.Label();
            this.Name1_label = new System.Windows.Forms.Label();
            this.Name3 = new System.Windows.Forms.TextBox();
            this.Name2 = new System.Windows.Forms.TextBox();
            this.Name1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CFNO_label = new System.Windows.Forms.Label();
            this.CFNO = new System.Windows.Forms.TextBox();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdDeleteType = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.cmdEditType = new System.Windows.Forms.Button();
            this.cmdNewType = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Title_label
            // 
            resources.ApplyResources(this.Title_label, "Title_label");
            this.Title_label.Name = "Title_label";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Balance);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.CFType);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmdDelete);
            this.groupBox1.Controls.Add(this.CFID);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.ShortName3);
            this.groupBox1.Controls.Add(this.cmdNew);
            this.groupBox1.Controls.Add(this.ShortName2);
            this.groupBox1.Controls.Add(this.ShortName1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.Name3_label);
            this.groupBox1.Controls.Add(this.Name2_label);
            this.groupBox1.Controls.Add(this.Name1_label);
            this.groupBox1.Controls.Add(this.Name3);
            this.groupBox1.Controls.Add(this.Name2);
            this.groupBox1.Controls.Add(this.Name1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.CFNO_label);
            this.groupBox1.Controls.Add(this.CFNO);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // Balance
            // 
            this.Balance.FormattingEnabled = true;
            this.Balance.Items.AddRange(new object[] {
            resources.GetString("Balance.Items"),
            resources.GetString("Balance.Items1")});
            resources.ApplyResources(this.Balance, "Balance");
            this.Balance.Name = "Balance";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // CFType
            // 
            this.CFType.FormattingEnabled = true;
            resources.ApplyResources(this.CFType, "CFType");
            this.CFType.Name = "CFType";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cmdDelete
            // 
            resources.ApplyResources(this.cmdDelete, "cmdDelete");
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Tag = "3";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // CFID
            // 
            resources.ApplyResources(this.CFID, "CFID");
            this.CFID.Name = "CFID";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.Tag = "4";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ShortName3
            // 
            this.ShortName3.AcceptsReturn = true;
            resources.ApplyResources(this.ShortName3, "ShortName3");
            this.ShortName3.Name = "ShortName3";
            // 
            // cmdNew
            // 
            resources.ApplyResources(this.cmdNew, "cmdNew");
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Tag = "1";
            this.cmdNew.UseVisualStyleBackColor = true;
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click_1);
            // 
            // ShortName2
            // 
            resources.ApplyResources(this.ShortName2, "ShortName2");
            this.ShortName2.Name = "ShortName2";
            // 
            // ShortName1
            // 
            resources.ApplyResources(this.ShortName1, "ShortName1");
            this.ShortName1.Name = "ShortName1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // Name3_label
            // 
            resources.ApplyResources(this.Name3_label, "Name3_label");
            this.Name3_label.Name = "Name3_label";
            // 
            // Name2_label
            // 
            resources.ApplyResources(this.Name2_label, "Name2_label");
            this.Name2_label.Name = "Name2_label";
            // 
            // Name1_label
            // 
            resources.ApplyResources(this.Name1_label, "Name1_label");
            this.Name1_label.Name = "Name1_label";
            // 
            // Name3
            // 
            resources.ApplyResources(this.Name3, "Name3");
            this.Name3.Name = "Name3";
            // 
            // Name2
            // 
            resources.ApplyResources(this.Name2, "Name2");
            this.Name2.Name = "Name2";
            // 
            // Name1
            // 
            resources.ApplyResources(this.Name1, "Name1");
            this.Name1.Name = "Name1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // CFNO_label
            // 
            resources.ApplyResources(this.CFNO_label, "CFNO_label");
            this.CFNO_label.Name = "CFNO_label";
            // 
            // CFNO
            // 
            resources.ApplyResources(this.CFNO, "CFNO");
            this.CFNO.Name = "CFNO";
            // 
            // cmdExit
            // 
            resources.ApplyResources(this.cmdExit, "cmdExit");
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdDeleteType
            // 
            resources.ApplyResources(this.cmdDeleteType, "cmdDeleteType");
            this.cmdDeleteType.Name = "cmdDeleteType";
            this.cmdDeleteType.UseVisualStyleBackColor = true;
            this.cmdDeleteType.Click += new System.EventHandler(this.cmdDeleteType_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label6.Name = "label6";
            // 
            // cmdEditType
            // 
            resources.ApplyResources(this.cmdEditType, "cmdEditType");
            this.cmdEditType.Name = "cmdEditType";
            this.cmdEditType.UseVisualStyleBackColor = true;
            this.cmdEditType.Click += new System.EventHandler(this.cmdEditType_Click);
            // 
            // cmdNewType
            // 
            resources.ApplyResources(this.cmdNewType, "cmdNewType");
            this.cmdNewType.Name = "cmdNewType";
            this.cmdNewType.UseVisualStyleBackColor = true;
            this.cmdNewType.Click += new System.EventHandler(this.cmdNewType_Click);
            // 
            // treeView1
            // 
            resources.ApplyResources(this.treeView1, "treeView1");
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Name = "treeView1";
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Book.bmp");
            this.imageList1.Images.SetKeyName(1, "bookOpen.bmp");
            this.imageList1.Images.SetKeyName(2, "Pen.bmp");
            // 
            // frmCF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.cmdDeleteType);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmdEditType);
            this.Controls.Add(this.cmdNewType);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Title_label);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCF";
            this.ShowInTaskbar = false;
            this.Tag = "72";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCF_KeyDown);
            this.Load += new System.EventHandler(this.frmCF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
