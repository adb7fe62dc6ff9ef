/*
 * Lets an operator set permissions for a group or user against a tree of permission definitions.
 * On load it fills the left tree with groups and their member users for oda.ID, fills the right
 * tree with definitions, then wires the selection and checkbox events. Selecting a group or user
 * recolours every definition node by its stored status. Selecting a definition loads five
 * tri-state checkboxes through Yetkilendirme.GetYetkiDurumu. Each checkbox click saves one
 * permission type at once, and the context menu applies a status to a definition and all its
 * descendants; every read and save takes its target from currentUserID and currentGrupID.
 */
using System;
using Winform.lib;
using System.Windows.Forms;
using Framework.lib;
using Winform.forms;
using Winform.UserControls;
using Framework.yetki.baseLib;
using System.Collections;
using System.Data;

namespace Framework.yetki.forms
{

	public class FrmYetkiAtama : System.Windows.Forms.Form, IForm
	{

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TreeView treeUserGrup;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblUserGrup;
		private System.Windows.Forms.GroupBox grpYetkiAtama;
		private ucTextBox txtYT_ID;
		private ucTextBox txtYT_PARENT_ID;
		private System.Windows.Forms.Label lblVisible;
		private ucCheckBoxGraph chkDelete;
		private ucCheckBoxGraph chkUpdate;
		private ucCheckBoxGraph chkInsert;
		private ucCheckBoxGraph chkEnabled;
		private ucCheckBoxGraph chkVisible;
		private System.Windows.Forms.Label lblDelete;
		private System.Windows.Forms.Label lblUpdate;
		private System.Windows.Forms.Label lblInsert;
		private System.Windows.Forms.Label lblEnabled;
		private System.Windows.Forms.TreeView treeYetkiTanim;
		private System.Windows.Forms.Label lblYetkiTanim;
		private System.Windows.Forms.GroupBox grpSemboller;
		private System.Windows.Forms.ListView lstSemboller;
		private ClsForm _clsForm;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem mnuCopyAll;
		private System.Windows.Forms.ToolStripMenuItem mnuSetGrantedAll;
		private System.Windows.Forms.ToolStripMenuItem mnuSetDeniedAll;
		private System.Windows.Forms.ToolStripMenuItem mnuSetUndefinedAll;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ToolStripButton btnYetkiRapor;
		/// <summary>
		/// Backs CloseMe; its setter also toggles the toolbar.
		/// </summary>
		private bool closeMe = false;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmYetkiAtama));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.treeUserGrup = new System.Windows.Forms.TreeView();
			this.treeYetkiTanim = new System.Windows.Forms.TreeView();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuCopyAll = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSetGrantedAll = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSetDeniedAll = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSetUndefinedAll = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.grpSemboller = new System.Windows.Forms.GroupBox();
			this.lstSemboller = new System.Windows.Forms.ListView();
			this.grpYetkiAtama = new System.Windows.Forms.GroupBox();
			this.lblYetkiTanim = new System.Windows.Forms.Label();
			this.txtYT_ID = new Winform.UserControls.ucTextBox();
			this.txtYT_PARENT_ID = new Winform.UserControls.ucTextBox();
			this.lblDelete = new System.Windows.Forms.Label();
			this.lblUpdate = new System.Windows.Forms.Label();
			this.lblInsert = new System.Windows.Forms.Label();
			this.lblEnabled = new System.Windows.Forms.Label();
			this.lblVisible = new System.Windows.Forms.Label();
			this.chkDelete = new Winform.UserControls.ucCheckBoxGraph();
			this.chkUpdate = new Winform.UserControls.ucCheckBoxGraph();
			this.chkInsert = new Winform.UserControls.ucCheckBoxGraph();
			this.chkEnabled = new Winform.UserControls.ucCheckBoxGraph();
			this.chkVisible = new Winform.UserControls.ucCheckBoxGraph();
			this.lblUserGrup = new System.Windows.Forms.Label();
			this.btnYetkiRapor = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grpSemboller.SuspendLayout();
			this.grpYetkiAtama.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnYetkiRapor
			});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(773, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 25);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(773, 506);
			this.tabControl1.TabIndex = 15;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.splitContainer1);
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(765, 480);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Yetki Atama";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(3, 3);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.treeUserGrup);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.treeYetkiTanim);
			this.splitContainer1.Size = new System.Drawing.Size(455, 474);
			this.splitContainer1.SplitterDistance = 230;
			this.splitContainer1.TabIndex = 16;
			// 
			// treeUserGrup
			// 
			this.treeUserGrup.AllowDrop = true;
			this.treeUserGrup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeUserGrup.HideSelection = false;
			this.treeUserGrup.Location = new System.Drawing.Point(0, 0);
			this.treeUserGrup.Name = "treeUserGrup";
			this.treeUserGrup.Size = new System.Drawing.Size(230, 474);
			this.treeUserGrup.TabIndex = 6;
			// 
			// treeYetkiTanim
			// 
			this.treeYetkiTanim.AllowDrop = true;
			this.treeYetkiTanim.ContextMenuStrip = this.contextMenuStrip1;
			this.treeYetkiTanim.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeYetkiTanim.HideSelection = false;
			this.treeYetkiTanim.Location = new System.Drawing.Point(0, 0);
			this.treeYetkiTanim.Name = "treeYetkiTanim";
			this.treeYetkiTanim.Size = new System.Drawing.Size(221, 474);
			this.treeYetkiTanim.TabIndex = 8;
			this.treeYetkiTanim.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeYetkiTanim_MouseDown);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuCopyAll, this.mnuSetGrantedAll, this.mnuSetDeniedAll, this.mnuSetUndefinedAll
			});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(258, 92);
			// 
			// mnuCopyAll
			// 
			this.mnuCopyAll.Name = "mnuCopyAll";
			this.mnuCopyAll.Size = new System.Drawing.Size(257, 22);
			this.mnuCopyAll.Text = "Alt Modüllere Geçerli Yetkiyi Kopyala";
			this.mnuCopyAll.Click += new System.EventHandler(this.mnuCopyAll_Click);
			// 
			// mnuSetGrantedAll
			// 
			this.mnuSetGrantedAll.Name = "mnuSetGrantedAll";
			this.mnuSetGrantedAll.Size = new System.Drawing.Size(257, 22);
			this.mnuSetGrantedAll.Text = "Alt Modüllere Yetki Ver";
			this.mnuSetGrantedAll.Click += new System.EventHandler(this.mnuSetGrantedAll_Click);
			// 
			// mnuSetDeniedAll
			// 
			this.mnuSetDeniedAll.Name = "mnuSetDeniedAll";
			this.mnuSetDeniedAll.Size = new System.Drawing.Size(257, 22);
			this.mnuSetDeniedAll.Text = "Alt Modülleri Yasakla";
			this.mnuSetDeniedAll.Click += new System.EventHandler(this.mnuSetDeniedAll_Click);
			// 
			// mnuSetUndefinedAll
			// 
			this.mnuSetUndefinedAll.Name = "mnuSetUndefinedAll";
			this.mnuSetUndefinedAll.Size = new System.Drawing.Size(257, 22);
			this.mnuSetUndefinedAll.Text = "Alt Modülleri Tanımsız Duruma Getir";
			this.mnuSetUndefinedAll.Click += new System.EventHandler(this.mnuSetUndefinedAll_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.grpSemboller);
			this.groupBox1.Controls.Add(this.grpYetkiAtama);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Right;
			this.groupBox1.Location = new System.Drawing.Point(458, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(304, 474);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			// 
			// grpSemboller
			// 
			this.grpSemboller.Controls.Add(this.lstSemboller);
			this.grpSemboller.Location = new System.Drawing.Point(63, 19);
			this.grpSemboller.Name = "grpSemboller";
			this.grpSemboller.Size = new System.Drawing.Size(206, 148);
			this.grpSemboller.TabIndex = 9;
			this.grpSemboller.TabStop = false;
			this.grpSemboller.Text = "Sembollerin Anlamları";
			// 
			// lstSemboller
			// 
			this.lstSemboller.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstSemboller.Location = new System.Drawing.Point(3, 16);
			this.lstSemboller.Name = "lstSemboller";
			this.lstSemboller.Size = new System.Drawing.Size(200, 129);
			this.lstSemboller.TabIndex = 0;
			this.lstSemboller.UseCompatibleStateImageBehavior = false;
			// 
			// grpYetkiAtama
			// 
			this.grpYetkiAtama.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.grpYetkiAtama.Controls.Add(this.lblYetkiTanim);
			this.grpYetkiAtama.Controls.Add(this.txtYT_ID);
			this.grpYetkiAtama.Controls.Add(this.txtYT_PARENT_ID);
			this.grpYetkiAtama.Controls.Add(this.lblDelete);
			this.grpYetkiAtama.Controls.Add(this.lblUpdate);
			this.grpYetkiAtama.Controls.Add(this.lblInsert);
			this.grpYetkiAtama.Controls.Add(this.lblEnabled);
			this.grpYetkiAtama.Controls.Add(this.lblVisible);
			this.grpYetkiAtama.Controls.Add(this.chkDelete);
			this.grpYetkiAtama.Controls.Add(this.chkUpdate);
			this.grpYetkiAtama.Controls.Add(this.chkInsert);
			this.grpYetkiAtama.Controls.Add(this.chkEnabled);
			this.grpYetkiAtama.Controls.Add(this.chkVisible);
			this.grpYetkiAtama.Controls.Add(this.lblUserGrup);
			this.grpYetkiAtama.Location = new System.Drawing.Point(6, 173);
			this.grpYetkiAtama.Name = "grpYetkiAtama";
			this.grpYetkiAtama.Size = new System.Drawing.Size(292, 263);
			this.grpYetkiAtama.TabIndex = 7;
			this.grpYetkiAtama.TabStop = false;
			this.grpYetkiAtama.Text = "Yetki Ataması";
			// 
			// lblYetkiTanim
			// 
			this.lblYetkiTanim.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblYetkiTanim.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.lblYetkiTanim.Location = new System.Drawing.Point(3, 33);
			this.lblYetkiTanim.Name = "lblYetkiTanim";
			this.lblYetkiTanim.Size = new System.Drawing.Size(286, 17);
			this.lblYetkiTanim.TabIndex = 20;
			this.lblYetkiTanim.Text = ".";
			// 
			// txtYT_ID
			// 
			this.txtYT_ID.AddValue = "";
			this.txtYT_ID.AutoClear = true;
			this.txtYT_ID.ClassField = null;
			this.txtYT_ID.DataField = "YT_ID";
			this.txtYT_ID.DataTable = null;
			this.txtYT_ID.DecimalMod = false;
			this.txtYT_ID.DontRefresh = false;
			this.txtYT_ID.DontSave = true;
			this.txtYT_ID.ErrorString = null;
			this.txtYT_ID.height = 21;
			this.txtYT_ID.Key = null;
			this.txtYT_ID.LabelText = "";
			this.txtYT_ID.LabelVisible = true;
			this.txtYT_ID.LabelWidth = 100;
			this.txtYT_ID.Location = new System.Drawing.Point(0, 53);
			this.txtYT_ID.Mandatory = false;
			this.txtYT_ID.MaxLength = 32767;
			this.txtYT_ID.MultiLine = false;
			this.txtYT_ID.Name = "txtYT_ID";
			this.txtYT_ID.ReadOnly = false;
			this.txtYT_ID.Size = new System.Drawing.Size(278, 21);
			this.txtYT_ID.TabIndex = 7;
			this.txtYT_ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtYT_ID.ValueData = "";
			this.txtYT_ID.ValueDecimal = new decimal(new int[] { 0, 0, 0, 0
			});
			this.txtYT_ID.ValueDefault = null;
			this.txtYT_ID.ValueInt = ((int)(0));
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
			this.txtYT_PARENT_ID.DecimalMod = false;
			this.txtYT_PARENT_ID.DontRefresh = false;
			this.txtYT_PARENT_ID.DontSave = false;
			this.txtYT_PARENT_ID.ErrorString = null;
			this.txtYT_PARENT_ID.height = 21;
			this.txtYT_PARENT_ID.Key = null;
			this.txtYT_PARENT_ID.LabelText = "Parent ";
			this.txtYT_PARENT_ID.LabelVisible = true;
			this.txtYT_PARENT_ID.LabelWidth = 100;
			this.txtYT_PARENT_ID.Location = new System.Drawing.Point(0, 80);
			this.txtYT_PARENT_ID.Mandatory = false;
			this.txtYT_PARENT_ID.MaxLength = 32767;
			this.txtYT_PARENT_ID.MultiLine = false;
			this.txtYT_PARENT_ID.Name = "txtYT_PARENT_ID";
			this.txtYT_PARENT_ID.ReadOnly = false;
			this.txtYT_PARENT_ID.Size = new System.Drawing.Size(278, 21);
			this.txtYT_PARENT_ID.TabIndex = 8;
			this.txtYT_PARENT_ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtYT_PARENT_ID.ValueData = "";
			this.txtYT_PARENT_ID.ValueDecimal = new decimal(new int[] { 0, 0, 0, 0
			});
			this.txtYT_PARENT_ID.ValueDefault = null;
			this.txtYT_PARENT_ID.ValueInt = ((int)(0));
			this.txtYT_PARENT_ID.ValueSql = "null";
			this.txtYT_PARENT_ID.ValueText = "";
			this.txtYT_PARENT_ID.Visible = false;
			this.txtYT_PARENT_ID.width = 300;
			// 
			// lblDelete
			// 
			this.lblDelete.AutoSize = true;
			this.lblDelete.Location = new System.Drawing.Point(54, 216);
			this.lblDelete.Name = "lblDelete";
			this.lblDelete.Size = new System.Drawing.Size(32, 13);
			this.lblDelete.TabIndex = 19;
			this.lblDelete.Text = "Silme";
			// 
			// lblUpdate
			// 
			this.lblUpdate.AutoSize = true;
			this.lblUpdate.Location = new System.Drawing.Point(54, 190);
			this.lblUpdate.Name = "lblUpdate";
			this.lblUpdate.Size = new System.Drawing.Size(63, 13);
			this.lblUpdate.TabIndex = 18;
			this.lblUpdate.Text = "Güncelleme";
			// 
			// lblInsert
			// 
			this.lblInsert.AutoSize = true;
			this.lblInsert.Location = new System.Drawing.Point(55, 164);
			this.lblInsert.Name = "lblInsert";
			this.lblInsert.Size = new System.Drawing.Size(42, 13);
			this.lblInsert.TabIndex = 17;
			this.lblInsert.Text = "Ekleme";
			// 
			// lblEnabled
			// 
			this.lblEnabled.AutoSize = true;
			this.lblEnabled.Location = new System.Drawing.Point(55, 138);
			this.lblEnabled.Name = "lblEnabled";
			this.lblEnabled.Size = new System.Drawing.Size(31, 13);
			this.lblEnabled.TabIndex = 16;
			this.lblEnabled.Text = "Etkin";
			// 
			// lblVisible
			// 
			this.lblVisible.AutoSize = true;
			this.lblVisible.Location = new System.Drawing.Point(54, 112);
			this.lblVisible.Name = "lblVisible";
			this.lblVisible.Size = new System.Drawing.Size(45, 13);
			this.lblVisible.TabIndex = 15;
			this.lblVisible.Text = "Görünür";
			// 
			// chkDelete
			// 
			this.chkDelete.CheckedState = Winform.UserControls.ucCheckBoxGraph.CHECKSTATE.UnChecked;
			this.chkDelete.Location = new System.Drawing.Point(122, 216);
			this.chkDelete.Name = "chkDelete";
			this.chkDelete.Size = new System.Drawing.Size(20, 20);
			this.chkDelete.TabIndex = 14;
			// 
			// chkUpdate
			// 
			this.chkUpdate.CheckedState = Winform.UserControls.ucCheckBoxGraph.CHECKSTATE.UnChecked;
			this.chkUpdate.Location = new System.Drawing.Point(122, 190);
			this.chkUpdate.Name = "chkUpdate";
			this.chkUpdate.Size = new System.Drawing.Size(20, 20);
			this.chkUpdate.TabIndex = 13;
			// 
			// chkInsert
			// 
			this.chkInsert.CheckedState = Winform.UserControls.ucCheckBoxGraph.CHECKSTATE.UnChecked;
			this.chkInsert.Location = new System.Drawing.Point(122, 164);
			this.chkInsert.Name = "chkInsert";
			this.chkInsert.Size = new System.Drawing.Size(20, 20);
			this.chkInsert.TabIndex = 12;
			// 
			// chkEnabled
			// 
			this.chkEnabled.CheckedState = Winform.UserControls.ucCheckBoxGraph.CHECKSTATE.UnChecked;
			this.chkEnabled.Location = new System.Drawing.Point(122, 138);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.Size = new System.Drawing.Size(20, 20);
			this.chkEnabled.TabIndex = 11;
			// 
			// chkVisible
			// 
			this.chkVisible.CheckedState = Winform.UserControls.ucCheckBoxGraph.CHECKSTATE.UnChecked;
			this.chkVisible.Location = new System.Drawing.Point(122, 112);
			this.chkVisible.Name = "chkVisible";
			this.chkVisible.Size = new System.Drawing.Size(20, 20);
			this.chkVisible.TabIndex = 10;
			// 
			// lblUserGrup
			// 
			this.lblUserGrup.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblUserGrup.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.lblUserGrup.Location = new System.Drawing.Point(3, 16);
			this.lblUserGrup.Name = "lblUserGrup";
			this.lblUserGrup.Size = new System.Drawing.Size(286, 17);
			this.lblUserGrup.TabIndex = 6;
			this.lblUserGrup.Text = ".";
			// 
			// btnYetkiRapor
			// 
			this.btnYetkiRapor.Image = (System.Drawing.Image)resources.GetObject("btnYetkiRapor.Image");
			this.btnYetkiRapor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnYetkiRapor.Name = "btnYetkiRapor";
			this.btnYetkiRapor.Size = new System.Drawing.Size(82, 22);
			this.btnYetkiRapor.Text = "Yetki Rapor";
			this.btnYetkiRapor.Click += new System.EventHandler(this.btnYetkiRapor_Click);
			// 
			// FrmYetkiAtama
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(773, 531);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.toolStrip1);
			this.Name = "FrmYetkiAtama";
			this.Text = "Yetki Atama";
			this.Load += new System.EventHandler(this.FrmBirim_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.grpSemboller.ResumeLayout(false);
			this.grpYetkiAtama.ResumeLayout(false);
			this.grpYetkiAtama.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Only its ID is used, set by the constructor and passed to both queries in
		/// refreshTreeUserGrup to limit which groups and users appear.
		/// </summary>
		public Oda oda = new Oda();

		public ClsForm clsForm
		{
			get { return _clsForm; }
			set { _clsForm = value; }
		}

		/// <summary>
		/// Setting true disables the whole toolbar, so the report button cannot be used while it
		/// stays true.
		/// </summary>
		public bool CloseMe
		{
			get { return closeMe; }
			set
			{
				closeMe = value;
				toolStrip1.Enabled = !closeMe;
			}
		}

		/// <summary>
		/// oda.ID is assigned here, but nothing reads it until the Load handler builds the
		/// user/group tree.
		/// </summary>
		public FrmYetkiAtama(int odaID)
		{
			oda.ID = odaID;
			InitializeComponent();
		}

		/// <summary>
		/// Both trees are built before the AfterSelect handlers are attached, so
		/// refreshTreeUserYetki, which indexes treeYetkiTanim.Nodes[0], cannot run while that tree
		/// is empty. Expanding Nodes[0].Nodes[0] requires the definition root to have at least one
		/// child.
		/// </summary>
		void FrmBirim_Load(object sender, EventArgs e)
		{
			treeUserGrup.ImageList = Images.imageList;
			treeYetkiTanim.ImageList = Images.imageList;
			refreshTreeUserGrup();
			refreshTreeYetkiTanim();
			treeYetkiTanim.CollapseAll();
			treeYetkiTanim.Nodes[0].Expand();
			treeYetkiTanim.Nodes[0].Nodes[0].Expand();
			treeUserGrup.AfterSelect += new TreeViewEventHandler(treeUserGrup_AfterSelect);
			treeYetkiTanim.AfterSelect += new TreeViewEventHandler(treeYetkiTanim_AfterSelect);

			chkVisible.Clicked += new EventHandler(chkVisible_Click);
			chkEnabled.Clicked += new EventHandler(chkEnabled_Click);
			chkInsert.Clicked += new EventHandler(chkInsert_Click);
			chkUpdate.Clicked += new EventHandler(chkUpdate_Click);
			chkDelete.Clicked += new EventHandler(chkDelete_Click);

			lstSemboller.SmallImageList = Images.imageList;
			lstSemboller.LargeImageList = Images.imageList;
			lstSemboller.View = View.List;
			// These image keys are the same ones refreshTreeUserYetki puts on definition nodes, so
			// the list acts as the legend for the tree icons.
			lstSemboller.Items.Add("Kullanıcı Yetkisi Var", "granted");
			lstSemboller.Items.Add("Grup Yetkisi Var", "groupgranted");
			lstSemboller.Items.Add("Tanımsız (Yetkisi Yok)", "undefined");
			lstSemboller.Items.Add("Grup Yasaklı", "groupdenied");
			lstSemboller.Items.Add("Kullanıcı Yasaklı", "denied");
		}

		/// <summary>
		/// Turns a checkbox state into a stored status. A non-zero userID gives the USER_ variant,
		/// otherwise the GRUP_ variant; grupID plays no part. Example: Cancel with userID 0 gives
		/// GRUP_DENIED, and UnChecked always gives TANIMSIZ.
		/// </summary>
		YETKI_DURUMU getDeger(int userID, int grupID, ucCheckBoxGraph chk)
		{
			YETKI_DURUMU y = YETKI_DURUMU.TANIMSIZ;
			switch (chk.CheckedState)
			{
				case ucCheckBoxGraph.CHECKSTATE.Ok:
					if (userID != 0)
						y = YETKI_DURUMU.USER_GRANTED;
					else
						y = YETKI_DURUMU.GRUP_GRANTED;
					break;
				case ucCheckBoxGraph.CHECKSTATE.Cancel:
					if (userID != 0)
						y = YETKI_DURUMU.USER_DENIED;
					else
						y = YETKI_DURUMU.GRUP_DENIED;
					break;
				case ucCheckBoxGraph.CHECKSTATE.UnChecked:
					y = YETKI_DURUMU.TANIMSIZ;
					break;
			}
			return y;
		}

		/// <summary>
		/// Returns 0 when nothing is selected, the root is selected, or a group node (Tag "0") is
		/// selected; otherwise it parses the node Name. Example: a user node named "42" with Tag
		/// "1" gives 42.
		/// </summary>
		int currentUserID
		{
			get
			{
				TreeNode n = treeUserGrup.SelectedNode;
				if (n == null || treeUserGrup.SelectedNode == treeUserGrup.Nodes[0])
					return 0;
				if (n.Tag.ToString() == "0") // grup ?
					return 0;
				return DataUtil.zeroOrInt(n.Name);
			}
		}

		/// <summary>
		/// Returns "Seçiniz" for the root; otherwise it prefixes the node text by type. It
		/// dereferences SelectedNode, so callers must make sure a node is selected, as refreshForm
		/// does.
		/// </summary>
		string currentUserGrupAd
		{
			get
			{
				string s = "Kullanıcı : ";
				if (treeUserGrup.SelectedNode == treeUserGrup.Nodes[0])
					return "Seçiniz";
				TreeNode n = treeUserGrup.SelectedNode;
				if (n.Tag.ToString() == "0") // grup ?
					s = "Grup : ";
				return s + n.Text;
			}
		}

		/// <summary>
		/// Mirror of currentUserID. A node with Tag "1" yields 0 here, so when a non-root node is
		/// selected only one of the two IDs is taken from its Name.
		/// </summary>
		int currentGrupID
		{
			get
			{
				TreeNode n = treeUserGrup.SelectedNode;
				if (n == null || treeUserGrup.SelectedNode == treeUserGrup.Nodes[0])
					return 0;
				if (n.Tag.ToString() == "1") // kullanıcı ?
					return 0;
				return DataUtil.zeroOrInt(n.Name);
			}
		}

		/// <summary>
		/// The root definition node is named "0", so selecting it also yields 0; mnuCopyAll relies
		/// on this to reject the root.
		/// </summary>
		int currentYetkiTanimID
		{
			get
			{
				TreeNode n = treeYetkiTanim.SelectedNode;
				if (n == null)
					return 0;
				return DataUtil.zeroOrInt(n.Name);
			}
		}

		string currentYetkiTanimAd
		{
			get
			{
				string s = "Yetki Tanımı : ";
				if (treeYetkiTanim.SelectedNode == treeYetkiTanim.Nodes[0])
					return s + "Seçiniz";
				TreeNode n = treeYetkiTanim.SelectedNode;
				return s + n.Text;
			}
		}

		/// <summary>
		/// The control has already changed state when Clicked fires, so the value saved is the new
		/// one. refreshTreeUserYetki then redraws the icons and, through refreshForm, reloads every
		/// checkbox from the stored data.
		/// </summary>
		void chkClick(ucCheckBoxGraph chk, YETKI_TIPI yetkiTipi)
		{
			YETKI_DURUMU y = getDeger(currentUserID, currentGrupID, chk);
			Yetkilendirme.YetkiKaydet(currentUserID, currentGrupID, currentYetkiTanimID, yetkiTipi, y);
			refreshTreeUserYetki();
		}

		void chkDelete_Click(object sender, EventArgs e)
		{
			chkClick(chkDelete, YETKI_TIPI.DELETE);
		}

		void chkUpdate_Click(object sender, EventArgs e)
		{
			chkClick(chkUpdate, YETKI_TIPI.UPDATE);
		}

		void chkInsert_Click(object sender, EventArgs e)
		{
			chkClick(chkInsert, YETKI_TIPI.INSERT);
		}

		void chkEnabled_Click(object sender, EventArgs e)
		{
			chkClick(chkEnabled, YETKI_TIPI.ENABLED);
		}

		void chkVisible_Click(object sender, EventArgs e)
		{
			chkClick(chkVisible, YETKI_TIPI.VISIBLE);
		}

		/// <summary>
		/// The user and group variants both map to the same checkbox state; only the tree icons
		/// tell them apart. Any status outside the listed cases shows as unchecked.
		/// </summary>
		void setChkState(ucCheckBoxGraph chk, YETKI_DURUMU durum)
		{
			switch (durum)
			{
				case YETKI_DURUMU.USER_DENIED:
				case YETKI_DURUMU.GRUP_DENIED:
					chk.CheckedState = ucCheckBoxGraph.CHECKSTATE.Cancel;
					break;
				case YETKI_DURUMU.USER_GRANTED:
				case YETKI_DURUMU.GRUP_GRANTED:
					chk.CheckedState = ucCheckBoxGraph.CHECKSTATE.Ok;
					break;
				case YETKI_DURUMU.TANIMSIZ:
				default:
					chk.CheckedState = ucCheckBoxGraph.CHECKSTATE.UnChecked;
					break;
			}
		}

		/// <summary>
		/// Leaves the Visible flags of the insert/update/delete rows as they were; only refreshForm
		/// changes them.
		/// </summary>
		void clearForm()
		{
			lblUserGrup.Text = "";
			lblYetkiTanim.Text = "";
			txtYT_PARENT_ID.AddValue = "";
			txtYT_PARENT_ID.Text = "";
			chkVisible.CheckedState = ucCheckBoxGraph.CHECKSTATE.UnChecked;
			chkEnabled.CheckedState = ucCheckBoxGraph.CHECKSTATE.UnChecked;
			chkInsert.CheckedState = ucCheckBoxGraph.CHECKSTATE.UnChecked;
			chkUpdate.CheckedState = ucCheckBoxGraph.CHECKSTATE.UnChecked;
			chkDelete.CheckedState = ucCheckBoxGraph.CHECKSTATE.UnChecked;
		}

		/// <summary>
		/// Disables the editing group when either tree has no selection or has its root selected,
		/// because a save needs both a definition and a user or group. Otherwise it fills the
		/// labels and the parent fields and loads each permission type separately from storage.
		/// </summary>
		void refreshForm()
		{
			TreeNode uNode = treeUserGrup.SelectedNode;
			TreeNode yNode = treeYetkiTanim.SelectedNode;
			if ((yNode == null) || (uNode == null))
			{
				clearForm();
				grpYetkiAtama.Enabled = false;
				return;
			}
			if ((uNode == treeUserGrup.Nodes[0]) || (yNode == treeYetkiTanim.Nodes[0]))
			{
				clearForm();
				grpYetkiAtama.Enabled = false;
				return;
			}
			grpYetkiAtama.Enabled = true;
			lblUserGrup.Text = currentUserGrupAd;
			lblYetkiTanim.Text = currentYetkiTanimAd;
			int yetkiTanimID = DataUtil.zeroOrInt(yNode.Name);
			YetkiTanim t = new YetkiTanim();
			t.ID = yetkiTanimID;
			if (yNode.Parent != null)
			{
				txtYT_PARENT_ID.AddValue = yNode.Parent.Name;
				txtYT_PARENT_ID.Text = yNode.Parent.Text;
			}
			else
			{
				txtYT_PARENT_ID.AddValue = "";
				txtYT_PARENT_ID.Text = "";
			}
			YETKI_DURUMU d = Yetkilendirme.GetYetkiDurumu(currentUserID, currentGrupID, yetkiTanimID, YETKI_TIPI.VISIBLE);
			setChkState(chkVisible, d);
			d = Yetkilendirme.GetYetkiDurumu(currentUserID, currentGrupID, yetkiTanimID, YETKI_TIPI.ENABLED);
			setChkState(chkEnabled, d);
			// Only MENU definitions carry insert, update and delete permissions. For any other
			// type those rows are hidden, and their checkboxes keep whatever state they last held.
			if (t.Tur == YETKI_BILESEN_TURU.MENU)
			{
				chkInsert.Visible = true;
				chkUpdate.Visible = true;
				chkDelete.Visible = true;
				lblInsert.Visible = true;
				lblUpdate.Visible = true;
				lblDelete.Visible = true;
				d = Yetkilendirme.GetYetkiDurumu(currentUserID, currentGrupID, yetkiTanimID, YETKI_TIPI.INSERT);
				setChkState(chkInsert, d);
				d = Yetkilendirme.GetYetkiDurumu(currentUserID, currentGrupID, yetkiTanimID, YETKI_TIPI.UPDATE);
				setChkState(chkUpdate, d);
				d = Yetkilendirme.GetYetkiDurumu(currentUserID, currentGrupID, yetkiTanimID, YETKI_TIPI.DELETE);
				setChkState(chkDelete, d);
			}
			else
			{
				chkInsert.Visible = false;
				chkUpdate.Visible = false;
				chkDelete.Visible = false;
				lblInsert.Visible = false;
				lblUpdate.Visible = false;
				lblDelete.Visible = false;
			}
			// txtYT_ID is hidden; it only holds the ID of the selected definition.
			txtYT_ID.Text = t.ID.ToString();
			t = null;
		}

		void treeYetkiTanim_AfterSelect(object sender, TreeViewEventArgs e)
		{
			refreshForm();
		}

		/// <summary>
		/// Icons must be recoloured for the newly selected group or user before the checkboxes are
		/// reloaded.
		/// </summary>
		void treeUserGrup_AfterSelect(object sender, TreeViewEventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			refreshTreeUserYetki();
			refreshForm();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// The root node is named "0", and ClsForm.LoadTree attaches the definition rows under it.
		/// Nodes.Add appends, so this is meant to be called once, from Load.
		/// </summary>
		void refreshTreeYetkiTanim()
		{
			DBObject o = new DBObject(AppSettings.MainDB);
			string sql = YetkiTanim.SelectAllSql();
			dataTable dt = o.dataTable(sql);
			TreeNode n = new TreeNode();
			n.Text = "YETKİ TANIMLARI";
			n.Name = "0";
			ClsForm.LoadTree(n, dt);
			treeYetkiTanim.Nodes.Add(n);
		}

		/// <summary>
		/// Resets every definition icon to "undefined", then reloads statuses for the selected user
		/// or group. The group query is assigned second, so it is used if both IDs are non-zero.
		/// With neither selected, it returns early, leaving refreshForm uncalled and all icons
		/// undefined.
		/// </summary>
		void refreshTreeUserYetki()
		{
			clearNodeImages(treeYetkiTanim.Nodes[0]);
			string sql = "";
			if (currentUserID != 0)
				sql = Yetkilendirme.SelectAllYetkiTanimUser(currentUserID);
			if (currentGrupID != 0)
				sql = Yetkilendirme.SelectAllYetkiTanimGrup(currentGrupID);
			if (sql == "")
				return;
			dataTable dt = DataUtil.dataTable(sql);
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				// Column 0 holds the definition ID, matched against node Names, and column 1 holds
				// the status as an integer.
				int yetkiTanimID = DataUtil.zeroOrInt(dt.Rows[i][0]);
				int durumInt = DataUtil.zeroOrInt(dt.Rows[i][1]);
				// The integer is cast straight to the enum; a value that matches none of the cases
				// keeps the default "undefined" icon.
				YETKI_DURUMU durum = (YETKI_DURUMU)durumInt;
				string imageKey = "undefined";
				switch (durum)
				{
					case YETKI_DURUMU.USER_DENIED:
						imageKey = "denied";
						break;
					case YETKI_DURUMU.GRUP_DENIED:
						imageKey = "groupdenied";
						break;
					case YETKI_DURUMU.TANIMSIZ:
						imageKey = "undefined";
						break;
					case YETKI_DURUMU.GRUP_GRANTED:
						imageKey = "groupgranted";
						break;
					case YETKI_DURUMU.USER_GRANTED:
						imageKey = "granted";
						break;
				}
				// The search covers the whole tree, and only the first node with that Name is
				// recoloured.
				TreeNode[] trnsX = treeYetkiTanim.Nodes.Find(yetkiTanimID.ToString(), true);
				if (trnsX.Length > 0)
				{
					TreeNode trnX = (TreeNode)trnsX[0];
					trnX.ImageKey = imageKey;
					trnX.SelectedImageKey = imageKey;
				}
			}
			refreshForm();
		}

		/// <summary>
		/// Recurses through all descendants but never changes parentNod itself, so the root keeps
		/// its own image.
		/// </summary>
		void clearNodeImages(TreeNode parentNod)
		{
			foreach (TreeNode node in parentNod.Nodes)
			{
				node.ImageKey = "undefined";
				node.SelectedImageKey = "undefined";
				clearNodeImages(node);
			}
		}

		/// <summary>
		/// Groups are added before users because each user row is attached under its group node,
		/// which is looked up by Name.
		/// </summary>
		void refreshTreeUserGrup()
		{
			DBObject o = new DBObject(AppSettings.MainDB);
			string sql = Grup.SelectAllSql(oda.ID);
			dataTable dt = o.dataTable(sql);
			TreeNode mainNode = new TreeNode();
			mainNode.Text = "KULLANICI VE GRUPLAR";
			mainNode.Name = "0";
			mainNode.ImageKey = null;
			foreach (DataRow surRow in dt.Rows)
			{
				TreeNode n = new TreeNode();
				Grup r = new Grup();
				DataUtil.DataRow2Class(surRow, r);
				// Column 0 of the group row is taken as the group ID, and this ID becomes the node
				// Name.
				r.SetIDWithoutLoad(DataUtil.zeroOrInt(surRow[0]));
				n.Tag = "0";
				n.Name = r.ID.ToString();
				n.Text = r.Adi;
				n.ImageKey = "group";
				n.SelectedImageKey = "group";
				r = null;
				mainNode.Nodes.Add(n);
			}
			sql = UserGrup.SelectAllSql(oda.ID);
			dt = o.dataTable(sql);
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				DataRow surRow = dt.Rows[i];
				TreeNode n = new TreeNode();

				int userID = dt.getInt(i, "UG_USER_ID");
				int grupID = dt.getInt(i, "UG_GRUP_ID");
				string login = dt.getStr(i, "USER_LOGIN_NAME");
				// The search covers top-level group nodes only. nods[0] requires the user's
				// UG_GRUP_ID to appear among the groups loaded above.
				TreeNode[] nods = mainNode.Nodes.Find(grupID.ToString(), false);
				TreeNode subNode = nods[0];
				n.Tag = "1";
				n.Name = userID.ToString();
				n.Text = login;
				n.ImageKey = "person";
				n.SelectedImageKey = "person";
				subNode.Nodes.Add(n);
			}
			treeUserGrup.Nodes.Add(mainNode);
			treeUserGrup.Nodes[0].Expand();
		}

		void btnSave_Click(object sender, EventArgs e)
		{
			
		}

		bool kontrol(TreeNode sourceNod, TreeNode destNod)
		{
			return true;
		}

		/// <summary>
		/// Asks for confirmation first. It then gathers every descendant of parentNod, plus
		/// parentNod itself unless it is the root. Visibility and enabled are saved for every node;
		/// insert, update and delete are saved only for MENU definitions. Only the result of a
		/// node's last save is checked, and a negative value stops the loop, leaving nodes already
		/// handled saved.
		/// </summary>
		void TopluYetki(TreeNode parentNod, YETKI_DURUMU yetkiVisible, YETKI_DURUMU yetkiEnabled,
			YETKI_DURUMU yetkiInsert, YETKI_DURUMU yetkiUpdate, YETKI_DURUMU yetkiDelete)
		{
			if (!WinUtil.DevamOnayi("Tüm alt moduller değiştirmek istediğinize emin misiniz?"))
				return;
			ArrayList nodelar = new ArrayList();
			WinUtil.GetAllNodes(nodelar, parentNod);
			if (parentNod != treeYetkiTanim.Nodes[0])
				nodelar.Add(parentNod);
			for (int i = 0; i < nodelar.Count; i++)
			{
				TreeNode n = (TreeNode)nodelar[i];
				int yetkiTanimID = DataUtil.zeroOrInt(n.Name);
				YetkiTanim t = new YetkiTanim();
				t.ID = yetkiTanimID;
				int ret = Yetkilendirme.YetkiKaydet(currentUserID, currentGrupID, yetkiTanimID, YETKI_TIPI.VISIBLE, yetkiVisible);
				ret = Yetkilendirme.YetkiKaydet(currentUserID, currentGrupID, yetkiTanimID, YETKI_TIPI.ENABLED, yetkiEnabled);
				if (t.Tur == YETKI_BILESEN_TURU.MENU)
				{
					ret = Yetkilendirme.YetkiKaydet(currentUserID, currentGrupID, yetkiTanimID, YETKI_TIPI.INSERT, yetkiInsert);
					ret = Yetkilendirme.YetkiKaydet(currentUserID, currentGrupID, yetkiTanimID, YETKI_TIPI.UPDATE, yetkiUpdate);
					ret = Yetkilendirme.YetkiKaydet(currentUserID, currentGrupID, yetkiTanimID, YETKI_TIPI.DELETE, yetkiDelete);
				}
				if (ret < 0)
				{
					MessageBox.Show("Kayıt yapılamadı!");
					return;
				}
			}
			refreshTreeUserYetki();
		}

		void btnSetChilds_Click(object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// Reads the five stored statuses of the selected definition and writes them to it and all
		/// its descendants. It first requires a non-root definition and a user or group.
		/// </summary>
		void mnuCopyAll_Click(object sender, EventArgs e)
		{
			TreeNode yNode = treeYetkiTanim.SelectedNode;
			if (currentYetkiTanimID == 0)
			{
				MessageBox.Show("Seçili yetki tanımı yok");
				return;
			}
			if ((currentUserID == 0) && (currentGrupID == 0))
			{
				MessageBox.Show("Kullanıcı ya da grup seçmelisiniz!");
				return;
			}
			YETKI_DURUMU visible = Yetkilendirme.GetYetkiDurumu(currentUserID, currentGrupID, currentYetkiTanimID, YETKI_TIPI.VISIBLE);
			YETKI_DURUMU enabled = Yetkilendirme.GetYetkiDurumu(currentUserID, currentGrupID, currentYetkiTanimID, YETKI_TIPI.ENABLED);
			YETKI_DURUMU insert = Yetkilendirme.GetYetkiDurumu(currentUserID, currentGrupID, currentYetkiTanimID, YETKI_TIPI.INSERT);
			YETKI_DURUMU update = Yetkilendirme.GetYetkiDurumu(currentUserID, currentGrupID, currentYetkiTanimID, YETKI_TIPI.UPDATE);
			YETKI_DURUMU delete = Yetkilendirme.GetYetkiDurumu(currentUserID, currentGrupID, currentYetkiTanimID, YETKI_TIPI.DELETE);
			TopluYetki(yNode, visible, enabled, insert, update, delete);
		}

		/// <summary>
		/// The user variant is chosen only when a user is selected; no selection check is made
		/// before TopluYetki.
		/// </summary>
		void mnuSetGrantedAll_Click(object sender, EventArgs e)
		{
			YETKI_DURUMU verildi = YETKI_DURUMU.USER_GRANTED;
			if (currentUserID == 0)
				verildi = YETKI_DURUMU.GRUP_GRANTED;
			TreeNode yNode = treeYetkiTanim.SelectedNode;
			TopluYetki(yNode, verildi, verildi, verildi, verildi, verildi);
		}

		void mnuSetDeniedAll_Click(object sender, EventArgs e)
		{
			YETKI_DURUMU yasak = YETKI_DURUMU.USER_DENIED;
			if (currentUserID == 0)
				yasak = YETKI_DURUMU.GRUP_DENIED;
			TreeNode yNode = treeYetkiTanim.SelectedNode;
			TopluYetki(yNode, yasak, yasak, yasak, yasak, yasak);
		}

		void mnuSetUndefinedAll_Click(object sender, EventArgs e)
		{
			YETKI_DURUMU b = YETKI_DURUMU.TANIMSIZ;
			TreeNode yNode = treeYetkiTanim.SelectedNode;
			TopluYetki(yNode, b, b, b, b, b);
		}

		/// <summary>
		/// Selects the node under the pointer before the context menu opens, so the menu acts on
		/// the node that was right-clicked. Clicking empty space selects nothing.
		/// </summary>
		void treeYetkiTanim_MouseDown(object sender, MouseEventArgs e)
		{
			treeYetkiTanim.SelectedNode = treeYetkiTanim.GetNodeAt(e.X, e.Y);
		}

		/// <summary>
		/// The report window becomes a child of the same MDI parent and is shown before RefreshGrid
		/// runs the status-list query for the selected definition.
		/// </summary>
		void btnYetkiRapor_Click(object sender, EventArgs e)
		{
			if (treeYetkiTanim.SelectedNode == null)
			{
				MessageBox.Show("Yetki tanım ağacından listesini görmek istediğiniz tanımı seçmelisiniz!");
				return;
			}
			int tanimID = DataUtil.zeroOrInt(treeYetkiTanim.SelectedNode.Name);
			string sql = Yetkilendirme.YetkiDurumListesiSql(tanimID);
			string rTitle = treeYetkiTanim.SelectedNode.Text + " için yetki listesi";
			FrmGrid frm = new FrmGrid(rTitle);
			frm.MdiParent = this.MdiParent;
			frm.Show();
			frm.RefreshGrid(sql);
		}
	}
}
