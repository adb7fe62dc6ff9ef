/*
 * Edits a tree of authorization definitions (YetkiTanim records) held in the main database. On
 * load, the type combo is filled from the YETKI_BILESEN_TURU enum, and all rows are loaded into
 * the tree under a root node named "0". Each node's Name holds its record ID as text. Selecting a
 * node copies a YetkiTanim into the editor fields and stores the parent node's Name in
 * txtYT_PARENT_ID.AddValue, which Save later reads back as ParentId. Toolbar buttons create, save
 * and delete records, and a Ctrl-drag moves a node under a new parent; in both cases the database
 * call must succeed before the tree is changed.
 */
using Winform.lib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Framework.lib;
using Framework.yetki.baseLib;
using Winform.UserControls;


namespace Framework.yetki.forms
{
    public class FrmYetkiTanim : System.Windows.Forms.Form, IForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ToolStripButton btnNew;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripButton btnSil;
        private System.Windows.Forms.Label lblUstBirim;
        private System.Windows.Forms.GroupBox groupBox2;
        private Winform.UserControls.ucTextBox txtYT_ID;
        private Winform.UserControls.ucTextBox txtYT_PARENT_ID;
        private Winform.UserControls.ucTextBox txtYT_KEY;
        private Winform.UserControls.ucTextBox txtYT_ACIKLAMA;
        private Winform.UserControls.ucComboBox cboYT_TUR;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmYetkiTanim));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNew = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnSil = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtYT_ID = new Winform.UserControls.ucTextBox();
            this.txtYT_PARENT_ID = new Winform.UserControls.ucTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtYT_KEY = new Winform.UserControls.ucTextBox();
            this.txtYT_ACIKLAMA = new Winform.UserControls.ucTextBox();
            this.cboYT_TUR = new Winform.UserControls.ucComboBox();
            this.lblUstBirim = new System.Windows.Forms.Label();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.btnNew,
                this.btnSave,
                this.btnSil});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnNew
            // 
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(47, 22);
            this.btnNew.Text = "Yeni";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(61, 22);
            this.btnSave.Text = "Kaydet";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSil
            // 
            this.btnSil.Image = ((System.Drawing.Image)(resources.GetObject("btnSil.Image")));
            this.btnSil.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new System.Drawing.Size(37, 22);
            this.btnSil.Text = "Sil";
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(784, 509);
            this.tabControl1.TabIndex = 15;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.treeView1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(776, 483);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Yetki Tanımları";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtYT_ID);
            this.groupBox1.Controls.Add(this.txtYT_PARENT_ID);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox1.Location = new System.Drawing.Point(473, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 477);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // txtYT_ID
            // 
            this.txtYT_ID.AddValue = "";
            this.txtYT_ID.AutoClear = true;
            this.txtYT_ID.ClassField = null;
            this.txtYT_ID.DataField = "YT_ID";
            this.txtYT_ID.DataTable = null;
            this.txtYT_ID.DontRefresh = false;
            this.txtYT_ID.DontSave = true;
            this.txtYT_ID.ErrorString = null;
            this.txtYT_ID.height = 21;
            this.txtYT_ID.Key = null;
            this.txtYT_ID.LabelText = "";
            this.txtYT_ID.LabelVisible = true;
            this.txtYT_ID.LabelWidth = 100;
            this.txtYT_ID.Location = new System.Drawing.Point(7, 19);
            this.txtYT_ID.Mandatory = false;
            this.txtYT_ID.MaxLength = 32767;
            this.txtYT_ID.MultiLine = false;
            this.txtYT_ID.Name = "txtYT_ID";
            this.txtYT_ID.ReadOnly = false;
            this.txtYT_ID.Size = new System.Drawing.Size(278, 21);
            this.txtYT_ID.TabIndex = 7;
            this.txtYT_ID.ValueData = "";
            this.txtYT_ID.ValueDecimal = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.txtYT_ID.ValueDefault = null;
            this.txtYT_ID.ValueInt = 0;
            this.txtYT_ID.ValueSql = "null";
            this.txtYT_ID.ValueText = "";
            this.txtYT_ID.Visible = false;
            this.txtYT_ID.width = 300;
            // 
            // txtYT_PARENT_ID
            // 
            this.txtYT_PARENT_ID.AddValue = "";
            this.txtYT_PARENT_ID.AutoClear = true;
            this.txtYT_PARENT_ID.ClassField = null;
            this.txtYT_PARENT_ID.DataField = "YT_PARENT_ID";
            this.txtYT_PARENT_ID.DataTable = null;
            this.txtYT_PARENT_ID.DontRefresh = false;
            this.txtYT_PARENT_ID.DontSave = false;
            this.txtYT_PARENT_ID.ErrorString = null;
            this.txtYT_PARENT_ID.height = 21;
            this.txtYT_PARENT_ID.Key = null;
            this.txtYT_PARENT_ID.LabelText = "Parent ";
            this.txtYT_PARENT_ID.LabelVisible = true;
            this.txtYT_PARENT_ID.LabelWidth = 100;
            this.txtYT_PARENT_ID.Location = new System.Drawing.Point(7, 46);
            this.txtYT_PARENT_ID.Mandatory = false;
            this.txtYT_PARENT_ID.MaxLength = 32767;
            this.txtYT_PARENT_ID.MultiLine = false;
            this.txtYT_PARENT_ID.Name = "txtYT_PARENT_ID";
            this.txtYT_PARENT_ID.ReadOnly = false;
            this.txtYT_PARENT_ID.Size = new System.Drawing.Size(278, 21);
            this.txtYT_PARENT_ID.TabIndex = 8;
            this.txtYT_PARENT_ID.ValueData = "";
            this.txtYT_PARENT_ID.ValueDecimal = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.txtYT_PARENT_ID.ValueDefault = null;
            this.txtYT_PARENT_ID.ValueInt = 0;
            this.txtYT_PARENT_ID.ValueSql = "null";
            this.txtYT_PARENT_ID.ValueText = "";
            this.txtYT_PARENT_ID.Visible = false;
            this.txtYT_PARENT_ID.width = 300;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.txtYT_KEY);
            this.groupBox2.Controls.Add(this.txtYT_ACIKLAMA);
            this.groupBox2.Controls.Add(this.cboYT_TUR);
            this.groupBox2.Controls.Add(this.lblUstBirim);
            this.groupBox2.Location = new System.Drawing.Point(6, 152);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(288, 151);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Yetki Tanımı";
            // 
            // txtYT_KEY
            // 
            this.txtYT_KEY.AddValue = "";
            this.txtYT_KEY.AutoClear = true;
            this.txtYT_KEY.ClassField = null;
            this.txtYT_KEY.DataField = "YT_KEY";
            this.txtYT_KEY.DataTable = null;
            this.txtYT_KEY.DontRefresh = false;
            this.txtYT_KEY.DontSave = false;
            this.txtYT_KEY.ErrorString = null;
            this.txtYT_KEY.height = 21;
            this.txtYT_KEY.Key = null;
            this.txtYT_KEY.LabelText = "Key";
            this.txtYT_KEY.LabelVisible = true;
            this.txtYT_KEY.LabelWidth = 100;
            this.txtYT_KEY.Location = new System.Drawing.Point(6, 56);
            this.txtYT_KEY.Mandatory = true;
            this.txtYT_KEY.MaxLength = 50;
            this.txtYT_KEY.MultiLine = false;
            this.txtYT_KEY.Name = "txtYT_KEY";
            this.txtYT_KEY.ReadOnly = false;
            this.txtYT_KEY.Size = new System.Drawing.Size(276, 21);
            this.txtYT_KEY.TabIndex = 9;
            this.txtYT_KEY.ValueData = "";
            this.txtYT_KEY.ValueDecimal = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.txtYT_KEY.ValueDefault = null;
            this.txtYT_KEY.ValueInt = 0;
            this.txtYT_KEY.ValueSql = "null";
            this.txtYT_KEY.ValueText = "";
            this.txtYT_KEY.width = 300;
            // 
            // txtYT_ACIKLAMA
            // 
            this.txtYT_ACIKLAMA.AddValue = "";
            this.txtYT_ACIKLAMA.AutoClear = true;
            this.txtYT_ACIKLAMA.ClassField = null;
            this.txtYT_ACIKLAMA.DataField = "YT_ACIKLAMA";
            this.txtYT_ACIKLAMA.DataTable = null;
            this.txtYT_ACIKLAMA.DontRefresh = false;
            this.txtYT_ACIKLAMA.DontSave = false;
            this.txtYT_ACIKLAMA.ErrorString = null;
            this.txtYT_ACIKLAMA.height = 21;
            this.txtYT_ACIKLAMA.Key = null;
            this.txtYT_ACIKLAMA.LabelText = "Aciklama";
            this.txtYT_ACIKLAMA.LabelVisible = true;
            this.txtYT_ACIKLAMA.LabelWidth = 100;
            this.txtYT_ACIKLAMA.Location = new System.Drawing.Point(6, 83);
            this.txtYT_ACIKLAMA.Mandatory = false;
            this.txtYT_ACIKLAMA.MaxLength = 100;
            this.txtYT_ACIKLAMA.MultiLine = false;
            this.txtYT_ACIKLAMA.Name = "txtYT_ACIKLAMA";
            this.txtYT_ACIKLAMA.ReadOnly = false;
            this.txtYT_ACIKLAMA.Size = new System.Drawing.Size(276, 21);
            this.txtYT_ACIKLAMA.TabIndex = 10;
            this.txtYT_ACIKLAMA.ValueData = "";
            this.txtYT_ACIKLAMA.ValueDecimal = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.txtYT_ACIKLAMA.ValueDefault = null;
            this.txtYT_ACIKLAMA.ValueInt = 0;
            this.txtYT_ACIKLAMA.ValueSql = "null";
            this.txtYT_ACIKLAMA.ValueText = "";
            this.txtYT_ACIKLAMA.width = 300;
            // 
            // cboYT_TUR
            // 
            this.cboYT_TUR.AutoClear = true;
            this.cboYT_TUR.ClassField = null;
            this.cboYT_TUR.DataField = "YT_TUR";
            this.cboYT_TUR.DataTable = null;
            this.cboYT_TUR.DontRefresh = false;
            this.cboYT_TUR.DontSave = false;
            this.cboYT_TUR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboYT_TUR.ErrorString = null;
            this.cboYT_TUR.Key = null;
            this.cboYT_TUR.LabelText = "Tur";
            this.cboYT_TUR.LabelVisible = true;
            this.cboYT_TUR.LabelWidth = 100;
            this.cboYT_TUR.Location = new System.Drawing.Point(6, 110);
            this.cboYT_TUR.Mandatory = true;
            this.cboYT_TUR.Name = "cboYT_TUR";
            this.cboYT_TUR.ReadOnly = false;
            this.cboYT_TUR.SelectedIndex = -1;
            this.cboYT_TUR.SelectedText = "";
            this.cboYT_TUR.SelectedValue = "";
            this.cboYT_TUR.Size = new System.Drawing.Size(276, 21);
            this.cboYT_TUR.TabIndex = 11;
            this.cboYT_TUR.ValueData = "";
            this.cboYT_TUR.ValueDefault = null;
            this.cboYT_TUR.ValueInt = 0;
            this.cboYT_TUR.ValueSql = "null";
            this.cboYT_TUR.ValueText = "";
            this.cboYT_TUR.width = 300;
            // 
            // lblUstBirim
            // 
            this.lblUstBirim.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUstBirim.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblUstBirim.Location = new System.Drawing.Point(3, 16);
            this.lblUstBirim.Name = "lblUstBirim";
            this.lblUstBirim.Size = new System.Drawing.Size(282, 17);
            this.lblUstBirim.TabIndex = 6;
            this.lblUstBirim.Text = ".";
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.Location = new System.Drawing.Point(8, 6);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(459, 471);
            this.treeView1.TabIndex = 6;
            this.treeView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView1_DragDrop);
            this.treeView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView1_DragEnter);
            this.treeView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView1_ItemDrag);
            // 
            // FrmYetkiTanim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 534);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmYetkiTanim";
            this.Text = "Yetki Tanımları";
            this.Load += new System.EventHandler(this.FrmBirim_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ClsForm clsForm
        {
            get { return this._clsForm; }
            set { this._clsForm = value; }
        }
        Winform.lib.ClsForm _clsForm;

        bool closeMe;
        /// <summary>
        /// Setting this to true disables the whole toolbar, so New, Save and Delete can no longer
        /// be triggered.
        /// </summary>
        public bool CloseMe
        {
            get { return closeMe; }
            set { closeMe = value; this.toolStrip1.Enabled = !closeMe; }
        }

        public FrmYetkiTanim()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }
        void FrmBirim_Load(object sender, EventArgs e)
        {
            cboYT_TUR.LoadDataFromEnum(typeof(YETKI_BILESEN_TURU));

            refreshTree();
            treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);
        }
        void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The root is built in refreshTree and has no record behind it, so Save is disabled
            // while it is selected. btnNew turns Save back on to allow adding a top-level child.
            if (e.Node == treeView1.Nodes[0])
            {
                this.btnSave.Enabled = false;
            }
            else
            {
                this.btnSave.Enabled = true;
            }

            YetkiTanim ref_YetkiTanim = new YetkiTanim();
            // The node Name is parsed back to an ID, so the root "0" yields ID 0. The editor
            // fields below are copied from this object's properties.
            ref_YetkiTanim.ID = DataUtil.zeroOrInt(e.Node.Name);

            this.txtYT_ID.Text = ref_YetkiTanim.ID.ToString();
            this.txtYT_ACIKLAMA.Text = ref_YetkiTanim.Aciklama;
            this.txtYT_KEY.Text = ref_YetkiTanim.Key;
            this.cboYT_TUR.ValueInt = (int)ref_YetkiTanim.Tur;



            ref_YetkiTanim = null;

            // AddValue carries the parent's ID and Text its caption. A direct child of the root
            // gets AddValue "0", and a node with no parent (the root itself) gets "".
            if (e.Node.Parent != null)
            {
                this.txtYT_PARENT_ID.AddValue = e.Node.Parent.Name;
                this.txtYT_PARENT_ID.Text = e.Node.Parent.Text;
            }
            else
            {
                this.txtYT_PARENT_ID.AddValue = "";
                this.txtYT_PARENT_ID.Text = "";
            }
            lblUstBirim.Text = "Parent: " + txtYT_PARENT_ID.Text;
        }

        /// <summary>
        /// Runs SelectAllSql against the main database and lets ClsForm.LoadTree hang the rows
        /// under a new root, whose Name "0" the other handlers compare against. Each call adds
        /// another root to the tree.
        /// </summary>
        void refreshTree()
        {
            DBObject ref_db = new DBObject(AppSettings.MainDB);

            string stSql = YetkiTanim.SelectAllSql();

            dataTable ref_dt = ref_db.dataTable(stSql);

            TreeNode rootNode = new TreeNode();
            rootNode.Text = "YETKİ TANIMLARI";
            rootNode.Name = "0";

            Winform.lib.ClsForm.LoadTree(rootNode, ref_dt);

            treeView1.Nodes.Add(rootNode);
        }
        /// <summary>
        /// Clearing the ID is what makes the next Save an insert. The selected node becomes the
        /// parent, unless it is the root, in which case the parent is left empty.
        /// </summary>
        void btnNew_Click(object sender, EventArgs e)
        {
            btnSave.Enabled = true;

            this.txtYT_ID.Text = "";
            this.txtYT_ACIKLAMA.Text = "";
            this.txtYT_KEY.Text = "";

            TreeNode selNode = treeView1.SelectedNode;

            if (selNode == treeView1.Nodes[0])
            {
                this.txtYT_PARENT_ID.Text = "";
                this.txtYT_PARENT_ID.AddValue = "";
                return;
            }
            txtYT_PARENT_ID.Text = selNode.Text;
            txtYT_PARENT_ID.AddValue = selNode.Name;
        }
        void btnSave_Click(object sender, EventArgs e)
        {
            if (this.treeView1.SelectedNode == null)
            {
                System.Windows.Forms.MessageBox.Show("Seçili yetki tanımı yok");
                return;
            }

            YetkiTanim ref_YetkiTanim = new YetkiTanim();
            // An empty ID box marks a new record, so ID is left at its default and Save must
            // assign it.
            if (this.txtYT_ID.Text != "")
            {
                ref_YetkiTanim.ID = this.txtYT_ID.ValueInt;
            }

            ref_YetkiTanim.Aciklama = txtYT_ACIKLAMA.Text;
            ref_YetkiTanim.Key = txtYT_KEY.Text;
            ref_YetkiTanim.Tur = (YETKI_BILESEN_TURU)this.cboYT_TUR.ValueInt;

            // An empty AddValue leaves ParentId at the object's default, which is how top-level
            // records are saved.
            if (txtYT_PARENT_ID.AddValue != "")
            {
                ref_YetkiTanim.ParentId = DataUtil.zeroOrInt(txtYT_PARENT_ID.AddValue);
            }

            // A negative result signals failure. The object's Message explains it, and the tree is
            // left untouched.
            int result = ref_YetkiTanim.Save();
            if (result < 0)
            {
                System.Windows.Forms.MessageBox.Show(ref_YetkiTanim.Message.getMessage());
                return;
            }
            //yeni yetki tanım kaydı oluşturulmuşsa
            if (txtYT_ID.Text == "")
            {

                // For a new record, a child node is added under the currently selected node using
                // the ID read back after Save. The ID box is then filled in so a second click
                // updates the record instead of inserting it again.
                TreeNode newNode = new TreeNode();
                newNode.Text = ref_YetkiTanim.Aciklama;
                newNode.Name = ref_YetkiTanim.ID.ToString();
                this.treeView1.SelectedNode.Nodes.Add(newNode);

                //yetki tanım id
                txtYT_ID.Text = ref_YetkiTanim.ID.ToString();

                treeView1.SelectedNode = newNode;
            }
            //Mevcut yetki tanımı düzenlenmişse
            else
            {
                // For an existing record, only the caption changes; moving a node to another
                // parent is done by drag and drop.
                treeView1.SelectedNode.Text = txtYT_ACIKLAMA.Text;
            }
            ref_YetkiTanim = null;
        }

        void btnSil_Click(object sender, EventArgs e)
        {
            if (this.treeView1.SelectedNode == null)
            {
                System.Windows.Forms.MessageBox.Show("Seçili yetki tanımı yok");
                return;
            }

            TreeNode selNode = this.treeView1.SelectedNode;

            // Only leaf nodes can be deleted, so records that still have children are never
            // removed.
            if (selNode.Nodes.Count > 0)
            {
                MessageBox.Show("Önce alt yetki tanımlarını silmelisiniz!");
                return;
            }

            if (!WinUtil.DevamOnayi("Seçili yetki tanımını silmek istediğinize emin misiniz?")) return;

            YetkiTanim ref_YetkiTanim = new YetkiTanim();
            ref_YetkiTanim.ID = DataUtil.zeroOrInt(selNode.Name);

            DBObject ref_db = new DBObject(AppSettings.MainDB);
            int result = ref_YetkiTanim.Delete(ref_db);
            if (result < 0)
            {
                System.Windows.Forms.MessageBox.Show(ref_YetkiTanim.Message.getMessage());
                return;
            }

            // The node is removed only after Delete reports success.
            selNode.Remove();
            DataUtil.closeDB(ref ref_db);

        }
        void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // A drag starts only when exactly the Ctrl key is held; Ctrl+Shift, for example, does
            // not start one. The root can never be dragged.
            if (Control.ModifierKeys != Keys.Control) return;
            TreeNode itemNod = (TreeNode)e.Item;
            if (itemNod == treeView1.Nodes[0]) return;
            this.DoDragDrop(e.Item, DragDropEffects.Move);
        }
        void treeView1_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag entering the tree is accepted as a move. Invalid targets are rejected
            // later, in DragDrop.
            e.Effect = DragDropEffects.Move;
        }
        /// <summary>
        /// Returns false when the target is the source itself, or lies inside the source's subtree,
        /// by walking up the target's parents and comparing Names. Example: with A(Name "5")
        /// containing B(Name "7"), dropping A on B finds "5" among B's parents and refuses, since
        /// the move would create a cycle.
        /// </summary>
        bool kontrol(TreeNode sourceNod, TreeNode destNod)
        {
            if (sourceNod == destNod) return false;

            TreeNode parentNodes = destNod.Parent;

            while (parentNodes != null)
            {
                if (parentNodes.Name == sourceNod.Name)
                {
                    MessageBox.Show("Bir yetki tanımı kendi altına taşınamaz.");
                    return false;
                }
                parentNodes = parentNodes.Parent;
            }
            return true;
        }

        void treeView1_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode sourceNod = WinUtil.getDragSourceNode(sender, e);
            TreeNode destNod = WinUtil.getDragDestNode(sender, e);

            if (sourceNod == null || destNod == null)
                return;

            if (!kontrol(sourceNod, destNod)) return;

            String parentID = destNod.Name;

            // Dropping on the root means the record has no parent, so parentID becomes empty
            // instead of "0".
            if (destNod == treeView1.Nodes[0])
            {
                parentID = "";
            }
            String Query = "'" + sourceNod.Text + "' yetki tanımını '" + destNod.Text + "' altına taşımak istediğinize emin misiniz?";

            if (!WinUtil.DevamOnayi(Query)) return;

            YetkiTanim ref_YetkiTanim = new YetkiTanim();
            ref_YetkiTanim.ID = DataUtil.zeroOrInt(sourceNod.Name);
            ref_YetkiTanim.ParentId = DataUtil.zeroOrInt(parentID);

            // Save is called with only ID and ParentId set.
            int result = ref_YetkiTanim.Save();
            if (result < 0)
            {
                System.Windows.Forms.MessageBox.Show(ref_YetkiTanim.Message.getMessage());
                return;
            }

            // The moved node is a clone of the source with its child nodes, added under the target
            // after the original is removed. Expand opens the moved node.
            TreeNode nodeCopy = (TreeNode)sourceNod.Clone();
            sourceNod.Remove();
            destNod.Nodes.Add(nodeCopy);
            nodeCopy.Expand();
        }
    }
}
