/*
 * A Windows Forms screen that lists, filters, adds, edits and deletes entry descriptions, each
 * made of a code, a type code and three texts. Load_Info fills the read-only grid from
 * DExplanation.Explanation_Select and the type drop-down from DParameter group 2; it runs on Load
 * and again after each save or delete. Clicking a grid row copies its cells into the edit fields
 * and sets the state to EDIT, while New clears the fields and sets it back to NEW. Save, Delete,
 * New and Query each pass a rights check before calling DExplanation, and Save inserts or updates
 * depending on whether the code already has a row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using AccDAL;

namespace AccountSys
{
    /// <summary>
    /// Screen for standard entry descriptions. Every button handler first calls
    /// DRights.Right_SubMenuItem with the user number, this form's Tag (73) and the button's Tag,
    /// so those Tag values must stay numeric or Convert.ToInt32 throws.
    /// </summary>
    public class frmExplanation : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Set from outside through formName and read only when Load builds the window caption, so
        /// it must be assigned before the form is shown; if it is null the caption simply starts
        /// with "--".
        /// </summary>
        private string FormName;
        private Button cmdExit;
        private GroupBox groupBox1;
        private Button cmdDelete;
        private ComboBox ExplanationType;
        private Button cmdSave;
        private Label ExplanationType_label;
        private Button cmdNew;
        private TextBox ExplanationName3;
        private Label ExplanationName3_label;
        private TextBox ExplanationName2;
        private Label ExplanationName2_label;
        private TextBox ExplanationName1;
        private Label ExplanationName1_label;
        private TextBox ExplanationNO;
        private Label ExplanationNO_label;
        private Label Title;
        private PictureBox pictureBox1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Explanation1;
        private DataGridViewTextBoxColumn ExplanationType11;
        private DataGridViewTextBoxColumn ExplanationName11;
        private DataGridViewTextBoxColumn ExplanationName22;
        private DataGridViewTextBoxColumn ExplanationName33;
        /// <summary>
        /// Either "NEW" or "EDIT". Save only runs the duplicate-code check in "NEW"; a grid click
        /// switches to "EDIT" and the New button switches back.
        /// </summary>
        private string _State = "NEW";
        private Button cmdQuery;
        /// <summary>
        /// One data-access object per table, created with the form and shared by every handler for
        /// the form's lifetime.
        /// </summary>
        private DExplanation myDExplanation = new DExplanation();
        private DParameter myDParameter = new DParameter();

        public frmExplanation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Public so callers can refresh the screen; it rebinds both the grid and the type list
        /// each time, which also resets the combo box's data source after every save or delete.
        /// </summary>
        public void Load_Info()
        {
            //显示数据信息表
            DataTable table = myDExplanation.Explanation_Select();
            // The grid is rebound here, so any filter left by the Query button is dropped after
            // every save or delete.
            dataGridView1.DataSource = table;            dataGridView1.Refresh();            if (dataGridView1.Rows.Count > 0)
            {
                //DataGridView值隔行间隔颜色
                for (int i = 0; i < dataGridView1.Rows.Count; i = i + 2)
                {
                    // Only even row indexes are shaded, so with 5 rows, rows 0, 2 and 4 turn
                    // AliceBlue and rows 1 and 3 keep the default colour.
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.AliceBlue;
                }
            }
            // Parameter group 2 supplies the list of types. The shown text column is CodeName plus
            // the current language suffix, and CmdCode is the value written with each description.
            DataTable table2 = myDParameter.Parameter_Select(2);
            this.ExplanationType.DataSource = table2;
            this.ExplanationType.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            this.ExplanationType.ValueMember = "CmdCode";

            // GetSystemMenu with 0 returns the window's current system menu; reading Handle
            // creates the window handle if it does not yet exist.
            int num = Utility.GetSystemMenu(this.Handle.ToInt32(), 0);
            // The title bar close box is taken away; Exit or Escape must close the form.
            Utility.RemoveMenu(num, (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE);
        }

        /// <summary>
        /// Only direct children of the form are scanned, and the field labels sit inside groupBox1,
        /// so of the labels added in InitializeComponent only Title is found and drawn here.
        /// </summary>
        private void pictureBox1_Paint_1(object sender, PaintEventArgs e)
        {
            // Labels are drawn onto the picture box by hand so their text shows over it. Title is
            // hidden and drawn this way too, which makes its own control invisible after the first
            // paint.
            foreach (Control control in this.Controls)
            {
                if (control is Label)
                {
                    Label label = (Label)control;
                    if (label.Name == "Title")
                    {
                        label.Visible = false;
                    }
                    // Form coordinates are shifted into the picture box's space: a label at
                    // (20,10) over a picture box at (10,5) is drawn at (10,5).
                    e.Graphics.DrawString(label.Text, label.Font, new SolidBrush(label.ForeColor), label.Left - pictureBox1.Left, label.Top - pictureBox1.Top);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides building the controls from resources, this sets the numeric Tags the rights
        /// checks read: Query 1, New 2, Save 3, Delete 4, and 73 for the form. The grid columns are
        /// bound in order to ExplanationNO, ExplanationType, ExplanationName1, ExplanationName2 and
        /// ExplanationName3, which is the order CellClick reads by index. KeyPreview is turned on
        /// here so Escape reaches the form's KeyDown handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmExplanation));
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            this.cmdExit = new Button();
            this.groupBox1 = new GroupBox();
            this.cmdQuery = new Button();
            this.cmdDelete = new Button();
            this.ExplanationType = new ComboBox();
            this.cmdSave = new Button();
            this.ExplanationType_label = new Label();
            this.cmdNew = new Button();
            this.ExplanationName3 = new TextBox();
            this.ExplanationName3_label = new Label();
            this.ExplanationName2 = new TextBox();
            this.ExplanationName2_label = new Label();
            this.ExplanationName1 = new TextBox();
            this.ExplanationName1_label = new Label();
            this.ExplanationNO = new TextBox();
            this.ExplanationNO_label = new Label();
            this.Title = new Label();
            this.pictureBox1 = new PictureBox();
            this.dataGridView1 = new DataGridView();
            this.Explanation1 = new DataGridViewTextBoxColumn();
            this.ExplanationType11 = new DataGridViewTextBoxColumn();
            this.ExplanationName11 = new DataGridViewTextBoxColumn();
            this.ExplanationName22 = new DataGridViewTextBoxColumn();
            this.ExplanationName33 = new DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            base.SuspendLayout();
            manager.ApplyResources(this.cmdExit, "cmdExit");
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            this.groupBox1.Controls.Add(this.cmdQuery);
            this.groupBox1.Controls.Add(this.cmdDelete);
            this.groupBox1.Controls.Add(this.ExplanationType);
            this.groupBox1.Controls.Add(this.cmdSave);
            this.groupBox1.Controls.Add(this.ExplanationType_label);
            this.groupBox1.Controls.Add(this.cmdNew);
            this.groupBox1.Controls.Add(this.ExplanationName3);
            this.groupBox1.Controls.Add(this.ExplanationName3_label);
            this.groupBox1.Controls.Add(this.ExplanationName2);
            this.groupBox1.Controls.Add(this.ExplanationName2_label);
            this.groupBox1.Controls.Add(this.ExplanationName1);
            this.groupBox1.Controls.Add(this.ExplanationName1_label);
            this.groupBox1.Controls.Add(this.ExplanationNO);
            this.groupBox1.Controls.Add(this.ExplanationNO_label);
            manager.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            manager.ApplyResources(this.cmdQuery, "cmdQuery");
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Tag = "1";
            this.cmdQuery.UseVisualStyleBackColor = true;
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            manager.ApplyResources(this.cmdDelete, "cmdDelete");
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Tag = "4";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new EventHandler(this.cmdDelete_Click);
            this.ExplanationType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ExplanationType.FormattingEnabled = true;
            manager.ApplyResources(this.ExplanationType, "ExplanationType");
            this.ExplanationType.Name = "ExplanationType";
            this.ExplanationType.Tag = "";
            this.ExplanationType.TextChanged += new EventHandler(this.ExplanationType_TextChanged);
            manager.ApplyResources(this.cmdSave, "cmdSave");
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Tag = "3";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            manager.ApplyResources(this.ExplanationType_label, "ExplanationType_label");
            this.ExplanationType_label.Name = "ExplanationType_label";
            manager.ApplyResources(this.cmdNew, "cmdNew");
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Tag = "2";
            this.cmdNew.UseVisualStyleBackColor = true;
            this.cmdNew.Click += new EventHandler(this.cmdNew_Click);
            manager.ApplyResources(this.ExplanationName3, "ExplanationName3");
            this.ExplanationName3.Name = "ExplanationName3";
            manager.ApplyResources(this.ExplanationName3_label, "ExplanationName3_label");
            this.ExplanationName3_label.Name = "ExplanationName3_label";
            manager.ApplyResources(this.ExplanationName2, "ExplanationName2");
            this.ExplanationName2.Name = "ExplanationName2";
            manager.ApplyResources(this.ExplanationName2_label, "ExplanationName2_label");
            this.ExplanationName2_label.Name = "ExplanationName2_label";
            manager.ApplyResources(this.ExplanationName1, "ExplanationName1");
            this.ExplanationName1.Name = "ExplanationName1";
            manager.ApplyResources(this.ExplanationName1_label, "ExplanationName1_label");
            this.ExplanationName1_label.Name = "ExplanationName1_label";
            manager.ApplyResources(this.ExplanationNO, "ExplanationNO");
            this.ExplanationNO.Name = "ExplanationNO";
            manager.ApplyResources(this.ExplanationNO_label, "ExplanationNO_label");
            this.ExplanationNO_label.Name = "ExplanationNO_label";
            manager.ApplyResources(this.Title, "Title");
            this.Title.Name = "Title";
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            manager.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new PaintEventHandler(this.pictureBox1_Paint_1);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Sunken;
            style.Alignment = DataGridViewContentAlignment.TopCenter;
            style.BackColor = SystemColors.Control;
            style.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = style;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Explanation1, this.ExplanationType11, this.ExplanationName11, this.ExplanationName22, this.ExplanationName33 });
            manager.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 0x12;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.Explanation1.DataPropertyName = "ExplanationNO";
            manager.ApplyResources(this.Explanation1, "Explanation1");
            this.Explanation1.Name = "Explanation1";
            this.Explanation1.ReadOnly = true;
            this.Explanation1.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.ExplanationType11.DataPropertyName = "ExplanationType";
            manager.ApplyResources(this.ExplanationType11, "ExplanationType11");
            this.ExplanationType11.Name = "ExplanationType11";
            this.ExplanationType11.ReadOnly = true;
            this.ExplanationType11.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.ExplanationName11.DataPropertyName = "ExplanationName1";
            manager.ApplyResources(this.ExplanationName11, "ExplanationName11");
            this.ExplanationName11.Name = "ExplanationName11";
            this.ExplanationName11.ReadOnly = true;
            this.ExplanationName11.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.ExplanationName22.DataPropertyName = "ExplanationName2";
            manager.ApplyResources(this.ExplanationName22, "ExplanationName22");
            this.ExplanationName22.Name = "ExplanationName22";
            this.ExplanationName22.ReadOnly = true;
            this.ExplanationName22.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.ExplanationName33.DataPropertyName = "ExplanationName3";
            manager.ApplyResources(this.ExplanationName33, "ExplanationName33");
            this.ExplanationName33.Name = "ExplanationName33";
            this.ExplanationName33.ReadOnly = true;
            this.ExplanationName33.SortMode = DataGridViewColumnSortMode.Programmatic;
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.dataGridView1);
            base.Controls.Add(this.cmdExit);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.Title);
            base.Controls.Add(this.pictureBox1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmExplanation";
            base.ShowInTaskbar = false;
            base.Tag = "73";
            base.KeyDown += new KeyEventHandler(this.frmExplanation_KeyDown);
            base.Load += new EventHandler(this.frmExplanation_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.dataGridView1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Public access to _State, so outside code can also switch the form between NEW and EDIT.
        /// </summary>
        public string state
        {
            get
            {
                return this._State;
            }
            set
            {
                this._State = value;
            }
        }

        public string formName
        {
            get
            {
                return this.FormName;
            }
            set
            {
                this.FormName = value;
            }
        }

        /// <summary>
        /// Exit closes the form without any rights check.
        /// </summary>
        private void cmdExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Load_Info runs first so the grid and type list are bound before the caption is set.
        /// </summary>
        private void frmExplanation_Load(object sender, EventArgs e)
        {
            this.Load_Info();
            // Title.Text is read only for the caption, so the Title label still carries the text
            // even though painting hides it.
            this.Text = this.formName + "--" + this.Title.Text;
            int num = Utility.GetSystemMenu(this.Handle.ToInt32(), 0);
            Utility.RemoveMenu(num, (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE);
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // CurrentRow is null when the grid has no rows, so a click on an empty grid leaves the
            // fields unchanged.
            if (this.dataGridView1.CurrentRow == null)
            {
                return;
            }
            // Cells are read by position: code, type, then the three language texts. These indexes
            // must follow the column order given in InitializeComponent. A null cell value makes
            // ToString throw.
            this.ExplanationNO.Text = this.dataGridView1.CurrentRow.Cells[0].Value.ToString();
            // SelectedValue matches on CmdCode, so the grid's type column holds the code, not the
            // display name.
            this.ExplanationType.SelectedValue = this.dataGridView1.CurrentRow.Cells[1].Value;
            this.ExplanationName1.Text = this.dataGridView1.CurrentRow.Cells[2].Value.ToString();
            this.ExplanationName2.Text = this.dataGridView1.CurrentRow.Cells[3].Value.ToString();
            this.ExplanationName3.Text = this.dataGridView1.CurrentRow.Cells[4].Value.ToString();
            // In EDIT, Save skips the duplicate check. If the user then changes the code,
            // Explanation_ExplanationNO finds no row for the new code and Save inserts a new
            // record, leaving the old one in place.
            this.state = "EDIT";
        }

        private void ExplanationType_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When the rights check fails nothing else happens here; any message is left to
        /// Right_SubMenuItem, which receives this form.
        /// </summary>
        private void cmdNew_Click(object sender, EventArgs e)
        {
            DRights rights = new DRights();
            if (!rights.Right_SubMenuItem(Properties.Settings.Default.UserNo, Convert.ToInt32(base.Tag), Convert.ToInt32(this.cmdNew.Tag), this))
            {
            }
            else
            {
                this.ExplanationNO.Text = "";
                this.ExplanationType.Text = "";
                this.ExplanationName1.Text = "";
                this.ExplanationName2.Text = "";
                this.ExplanationName3.Text = "";
                // NEW makes the next Save reject a code that already exists.
                this.state = "NEW";
            }
        }

        /// <summary>
        /// Delete works only from the code field: the type and text fields are ignored, so whatever
        /// code is typed there is what gets deleted.
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            DRights rights = new DRights();
            string str2;
            if (!rights.Right_SubMenuItem(Properties.Settings.Default.UserNo, Convert.ToInt32(base.Tag), Convert.ToInt32(this.cmdDelete.Tag), this))
            {
                return;
            }
            string str = this.ExplanationNO.Text.ToString();
            DVoucherDTL ldtl = new DVoucherDTL();
            // An empty code field ends the handler without any message.
            if (str.Length != 0)
            {
                // A return of 1 means the code is already in use, so the delete is refused before
                // the user is asked to confirm.
                if (this.myDExplanation.Explanation_ALL_EXISTS(str) == 1)
                {
                    MessageBox.Show(this, Properties.Resources.COMPANYLOCK, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (MessageBox.Show(this, str + "  " + Properties.Resources.DELETE, "ITS System Service", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The grid is not touched until Load_Info below, so the deleted row stays
                    // visible until then.
                    this.myDExplanation.Explanation_Delete(str);
                    // Resetting the fields here reruns the New permission check. If the user has
                    // no New right the fields keep the deleted code.
                    this.cmdNew_Click(sender, e);
                    // The grid is reloaded in full, so any Query filter is dropped here.
                    this.Load_Info();
                    str2 = str + "  " + Properties.Resources.DELETED;
                    MessageBox.Show(this, str2, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Save validates that all five inputs are present, rejects a duplicate code in NEW, asks
        /// for confirmation, then writes and reloads.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            DRights rights = new DRights();
            if (!rights.Right_SubMenuItem(Properties.Settings.Default.UserNo, Convert.ToInt32(base.Tag), Convert.ToInt32(this.cmdSave.Tag), this))
            {
            }
            else
            {
                string str = this.ExplanationNO.Text.ToString();
                int num = Convert.ToInt32(this.ExplanationType.SelectedValue);
                string str2 = this.ExplanationName1.Text.ToString();
                string str3 = this.ExplanationName2.Text.ToString();
                string str4 = this.ExplanationName3.Text.ToString();
                // An unselected type reaches this point as 0, so the selection itself is tested
                // rather than num.
                if (((string.IsNullOrEmpty(str) || (this.ExplanationType.SelectedValue == null)) || string.IsNullOrEmpty(str2)) || (string.IsNullOrEmpty(str3) || string.IsNullOrEmpty(str4)))
                {
                    // One message covers every missing field, without naming which one is empty.
                    MessageBox.Show(this, Properties.Resources.INPUT, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if ((this.state == "NEW") && (this.myDExplanation.Explanation_ExplanationNO_EXISTS(str) == 1))
                {
                    MessageBox.Show(this, Properties.Resources.HaveExists, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The duplicate code is cleared and focus moved back so the user can type
                    // another code straight away.
                    this.ExplanationNO.Text = "";
                    this.ExplanationNO.Focus();
                }
                else if (MessageBox.Show(this, str + "  " + Properties.Resources.SAVE, "ITS System Service", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Whether the code exists decides the operation: 2 updates an existing row, 1
                    // inserts a new one. The reader is used only to test for a row.
                    SqlDataReader reader = this.myDExplanation.Explanation_ExplanationNO(str);
                    if (reader.Read())
                    {
                        this.myDExplanation.Explanation_Opertion(str, num, str2, str3, str4, 2);
                    }
                    else
                    {
                        this.myDExplanation.Explanation_Opertion(str, num, str2, str3, str4, 1);
                    }
                    // The grid is reloaded before the confirmation box, so the saved row is
                    // already shown when the message appears.
                    this.Load_Info();
                    string text = str + "  " + Properties.Resources.SAVED;
                    MessageBox.Show(this, text, "ITS System Serice", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Clearing the fields last puts the form back in NEW state for the next entry.
                    this.cmdNew_Click(sender, e);
                }
            }
        }

        private void Query_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Because KeyPreview is on, Escape closes the form even while focus is in a text box or
        /// the grid.
        /// </summary>
        private void frmExplanation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes with a Cancel result. This and the Exit button are the only ways
                // out, since the close box is removed.
                base.DialogResult = DialogResult.Cancel;
                base.Close();
            }
        }

        /// <summary>
        /// Handling this event, even with an empty body, stops the grid from showing its own error
        /// dialog when a bound value cannot be displayed.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Unlike Load_Info, Query binds only the matching rows; the full list comes back on the
        /// next save or delete.
        /// </summary>
        private void cmdQuery_Click(object sender, EventArgs e)
        {
            DRights rights = new DRights();
            if (!rights.Right_SubMenuItem(Properties.Settings.Default.UserNo, Convert.ToInt32(base.Tag), Convert.ToInt32(this.cmdQuery.Tag), this))
            {
            }
            else
            {
                // Every field filled in on the form is passed as a filter. The type goes in as its
                // CmdCode, 0 when none is selected.
                int explanationType = Convert.ToInt32(this.ExplanationType.SelectedValue);
                string str = this.ExplanationType.Text.ToString();
                string explanationNO = this.ExplanationNO.Text.ToString();
                string explanationName = this.ExplanationName1.Text.ToString();
                string explanationName2 = this.ExplanationName2.Text.ToString();
                string str5 = this.ExplanationName3.Text.ToString();
                DataTable objDataTable = this.myDExplanation.Explanation_Detail(explanationType, explanationNO, explanationName, explanationName2, str5);
                // When nothing matches, the grid keeps its previous rows rather than being
                // emptied.
                if (objDataTable.Rows.Count == 0)
                {
                    MessageBox.Show(this, Properties.Resources.NODATA, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // The filtered table replaces the grid's source, so the earlier row shading is
                    // lost and has to be reapplied to the new rows below.
                    this.dataGridView1.DataSource = objDataTable;
                    for (int i = 0; i < this.dataGridView1.Rows.Count; i += 2)
                    {
                        this.dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.AliceBlue;
                    }
                    this.dataGridView1.Refresh();
                }
            }
        }
    }
}
