/*
 * Builds a two-grid master maintenance form and hands every user action to a BASV1091Logic
 * instance that is created with the form itself. The left grid, grdList, is editable and required,
 * while the right grid, grdList2, is read-only and shows the same three columns. Each event
 * handler makes one logic call inside its own try block, and any exception goes to base.parseError
 * rather than escaping the event. On load the logic is initialised and then searched at once, so
 * both grids are populated without a key press.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Timers;
using System.Net.Mail;
using System.Net.Mime;

namespace torrelio
{
	/// <summary>
	/// 商品分類マスタ
	/// </summary>
	public class BASV1091 : BaseSearchForm
	{
		/// <summary>
		/// Editable grid that the row add and row delete buttons act on, addressed by the logic
		/// through its name "grdList".
		/// </summary>
		private BaseGrid grdList;
		private BaseLabel lbl_listCount;
		private BaseLabel baseLabel4;
		private System.Windows.Forms.Panel panel13;
		private BaseButton btnF12;
		private BaseButton btnSF06;
		private BaseButton btnSF05;
		private BaseButton btnF03;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private BaseButton btnF04;
		private BaseButton btnF01;
		private CodeListButton btn_mst_kbn;
		private BaseTextBox mst_kbn;
		private BaseLabel lblHanKbnNm;
		private BaseLabel baseLabel1;
		private BaseLabel grdLabel1;
		private BaseLabel grdLabel2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private BaseLabel baseLabel5;
		private BaseLabel lbl_listCount2;
		/// <summary>
		/// Public, unlike the other controls, so code outside this class can reach the read-only
		/// grid directly.
		/// </summary>
		public BaseGrid grdList2;
		/// <summary>
		/// Hidden code box that shares lblHanKbnNm as its name label with the hidden mst_kbn box.
		/// </summary>
		private BaseTextBox tan_cd;
		/// <summary>
		/// Holds the form's behaviour; it is set in the constructor, and every handler depends on
		/// it being non-null.
		/// </summary>
		private BASV1091Logic logic;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用しているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// The components container is only disposed when it exists and disposal is explicit,
			// not during finalisation.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 画面レイアウト
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.grdList = new BaseGrid();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lbl_listCount = new BaseLabel();
			this.baseLabel4 = new BaseLabel();
			this.panel13 = new System.Windows.Forms.Panel();
			this.btnF12 = new BaseButton();
			this.btnF01 = new BaseButton();
			this.btnF04 = new BaseButton();
			this.btnSF06 = new BaseButton();
			this.btnSF05 = new BaseButton();
			this.btnF03 = new BaseButton();
			this.btn_mst_kbn = new CodeListButton();
			this.mst_kbn = new BaseTextBox();
			this.lblHanKbnNm = new BaseLabel();
			this.baseLabel1 = new BaseLabel();
			this.grdLabel1 = new BaseLabel();
			this.grdLabel2 = new BaseLabel();
			this.grdList2 = new BaseGrid();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lbl_listCount2 = new BaseLabel();
			this.baseLabel5 = new BaseLabel();
			this.tan_cd = new BaseTextBox();
			((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
			this.panel13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdList2)).BeginInit();
			this.SuspendLayout();
			//
			// grdList
			//
			this.grdList.AllowBlank = false;
			this.grdList.AlwaysEntryMode = false;
			this.grdList.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.grdList.AutoNewRow = false;
			this.grdList.ChangedEventMode = false;
			this.grdList.CheckboxId = "checkbox";
			this.grdList.ChgFlgId = "chg_flg";
			this.grdList.ColorManualFlg = false;
			this.grdList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.grdList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Column1,
				this.Column2,
				this.Column3});
			this.grdList.ConfigFormId = "";
			this.grdList.CountObject = this.lbl_listCount;
			this.grdList.DeleteInsertMode = false;
			this.grdList.EditKeepMode = false;
			this.grdList.EnterKeyNormalMode = false;
			this.grdList.FocusReadOnlyMode = false;
			this.grdList.ForwardStrictHelperButton = null;
			this.grdList.ForwardStrictMode = false;
			this.grdList.KeyChangeableMode = false;
			this.grdList.KeySeparator = "";
			this.grdList.Location = new System.Drawing.Point(8, 39);
			this.grdList.LockBackColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.grdList.Name = "grdList";
			this.grdList.RecFlgId = "rec_flg";
			this.grdList.RegistManualMode = false;
			this.grdList.Required = true;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.NullValue = null;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdList.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.grdList.RowHeadersVisible = false;
			this.grdList.RowHeadersWidth = 70;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.grdList.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.grdList.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.grdList.RowTemplate.Height = 24;
			this.grdList.SaveColumnSize = false;
			this.grdList.SeqFlgId = "seq_no";
			this.grdList.Size = new System.Drawing.Size(911, 578);
			this.grdList.StaticMode = false;
			this.grdList.TabIndex = 2;
			//
			// Column1
			//
			this.Column1.HeaderText = "コード";
			this.Column1.Name = "Column1";
			//
			// Column2
			//
			this.Column2.FillWeight = 280F;
			this.Column2.HeaderText = "名称(区分)";
			this.Column2.Name = "Column2";
			this.Column2.Width = 150;
			//
			// Column3
			//
			this.Column3.FillWeight = 500F;
			this.Column3.HeaderText = "完了";
			this.Column3.Name = "Column3";
			this.Column3.Width = 250;
			//
			// lbl_listCount
			//
			this.lbl_listCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbl_listCount.GroupId = "";
			this.lbl_listCount.IsDynamic = false;
			this.lbl_listCount.Location = new System.Drawing.Point(837, 23);
			this.lbl_listCount.MaxLength = int.MaxValue;
			this.lbl_listCount.Name = "lbl_listCount";
			this.lbl_listCount.Prefix = "";
			this.lbl_listCount.Size = new System.Drawing.Size(57, 13);
			this.lbl_listCount.TabIndex = 905;
			this.lbl_listCount.Text = "0";
			this.lbl_listCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbl_listCount.TextKind = ControlUtil.TextKinds.None;
			this.lbl_listCount.Value = "0";
			//
			// baseLabel4
			//
			this.baseLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.baseLabel4.GroupId = "";
			this.baseLabel4.IsDynamic = false;
			this.baseLabel4.Location = new System.Drawing.Point(897, 23);
			this.baseLabel4.MaxLength = int.MaxValue;
			this.baseLabel4.Name = "baseLabel4";
			this.baseLabel4.Prefix = "";
			this.baseLabel4.Size = new System.Drawing.Size(20, 13);
			this.baseLabel4.TabIndex = 906;
			this.baseLabel4.Text = "件";
			this.baseLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.baseLabel4.TextKind = ControlUtil.TextKinds.None;
			this.baseLabel4.Value = "件";
			//
			// panel13
			//
			this.panel13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel13.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.panel13.Controls.Add(this.btnF12);
			this.panel13.Controls.Add(this.btnF01);
			this.panel13.Controls.Add(this.btnF04);
			this.panel13.Controls.Add(this.btnSF06);
			this.panel13.Controls.Add(this.btnSF05);
			this.panel13.Controls.Add(this.btnF03);
			this.panel13.Location = new System.Drawing.Point(2, 623);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(1170, 37);
			this.panel13.TabIndex = 908;
			//
			// btnF12
			//
			this.btnF12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnF12.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnF12.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnF12.GroupId = "";
			this.btnF12.Location = new System.Drawing.Point(1063, 5);
			this.btnF12.Name = "btnF12";
			this.btnF12.NoCheckFlg = true;
			this.btnF12.Size = new System.Drawing.Size(90, 30);
			this.btnF12.TabIndex = 15;
			this.btnF12.Text = "F12:終了";
			this.btnF12.UseVisualStyleBackColor = false;
			this.btnF12.Click += new System.EventHandler(this.btnF12_Click);
			//
			// btnF01
			//
			this.btnF01.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnF01.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnF01.GroupId = "1";
			this.btnF01.Location = new System.Drawing.Point(12, 5);
			this.btnF01.Name = "btnF01";
			this.btnF01.NoCheckFlg = false;
			this.btnF01.Size = new System.Drawing.Size(90, 30);
			this.btnF01.TabIndex = 910;
			this.btnF01.TabStop = false;
			this.btnF01.Text = "F1:登録";
			this.btnF01.UseVisualStyleBackColor = false;
			this.btnF01.Click += new System.EventHandler(this.btnF01_Click);
			//
			// btnF04
			//
			this.btnF04.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnF04.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnF04.GroupId = "1";
			this.btnF04.Location = new System.Drawing.Point(190, 5);
			this.btnF04.Name = "btnF04";
			this.btnF04.NoCheckFlg = false;
			this.btnF04.Size = new System.Drawing.Size(90, 30);
			this.btnF04.TabIndex = 909;
			this.btnF04.TabStop = false;
			this.btnF04.Text = "F4:抽出";
			this.btnF04.UseVisualStyleBackColor = false;
			this.btnF04.Visible = false;
			this.btnF04.Click += new System.EventHandler(this.btnF04_Click);
			//
			// btnSF06
			//
			this.btnSF06.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnSF06.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnSF06.GroupId = "";
			this.btnSF06.Location = new System.Drawing.Point(389, 5);
			this.btnSF06.Name = "btnSF06";
			this.btnSF06.NoCheckFlg = false;
			this.btnSF06.Size = new System.Drawing.Size(90, 30);
			this.btnSF06.TabIndex = 14;
			this.btnSF06.Text = "SF6:行削除";
			this.btnSF06.UseVisualStyleBackColor = false;
			this.btnSF06.Click += new System.EventHandler(this.btnSF06_Click);
			//
			// btnSF05
			//
			this.btnSF05.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnSF05.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnSF05.GroupId = "";
			this.btnSF05.Location = new System.Drawing.Point(300, 5);
			this.btnSF05.Name = "btnSF05";
			this.btnSF05.NoCheckFlg = false;
			this.btnSF05.Size = new System.Drawing.Size(90, 30);
			this.btnSF05.TabIndex = 13;
			this.btnSF05.Text = "SF5:行追加";
			this.btnSF05.UseVisualStyleBackColor = false;
			this.btnSF05.Click += new System.EventHandler(this.btnSF05_Click);
			//
			// btnF03
			//
			this.btnF03.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnF03.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnF03.GroupId = "";
			this.btnF03.Location = new System.Drawing.Point(101, 5);
			this.btnF03.Name = "btnF03";
			this.btnF03.NoCheckFlg = true;
			this.btnF03.Size = new System.Drawing.Size(90, 30);
			this.btnF03.TabIndex = 12;
			this.btnF03.Text = "F3:検索";
			this.btnF03.UseVisualStyleBackColor = false;
			this.btnF03.Visible = false;
			this.btnF03.Click += new System.EventHandler(this.btnF03_Click);
			//
			// btn_mst_kbn
			//
			this.btn_mst_kbn.CodeKbn = "";
			this.btn_mst_kbn.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btn_mst_kbn.GroupId = "";
			this.btn_mst_kbn.LinkObject = this.mst_kbn;
			this.btn_mst_kbn.Location = new System.Drawing.Point(285, 6);
			this.btn_mst_kbn.Name = "btn_mst_kbn";
			this.btn_mst_kbn.ParentCode = null;
			this.btn_mst_kbn.Size = new System.Drawing.Size(30, 22);
			this.btn_mst_kbn.TabIndex = 2376;
			this.btn_mst_kbn.TabStop = false;
			this.btn_mst_kbn.Text = "▼";
			this.btn_mst_kbn.UseVisualStyleBackColor = true;
			this.btn_mst_kbn.Visible = false;
			//
			// mst_kbn
			//
			this.mst_kbn.AlignManualMode = false;
			this.mst_kbn.AlwaysValidateMode = false;
			this.mst_kbn.AutoDefaultMode = false;
			this.mst_kbn.AutoForwardMode = false;
			this.mst_kbn.BackColorKeepFlg = false;
			this.mst_kbn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mst_kbn.ByteMode = false;
			this.mst_kbn.ChildObject = null;
			this.mst_kbn.ChildValue = "";
			this.mst_kbn.CodeFieldsMap = null;
			this.mst_kbn.CodeHintMode = false;
			this.mst_kbn.CodeKbn = "00R";
			this.mst_kbn.CustomInputCheck = false;
			this.mst_kbn.DefaultValue = "";
			this.mst_kbn.EnterKeyFlg = false;
			this.mst_kbn.EnterValidateMode = false;
			this.mst_kbn.ExceptChanged = false;
			this.mst_kbn.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.mst_kbn.GroupId = "";
			this.mst_kbn.ImeManualMode = false;
			this.mst_kbn.IsDynamic = false;
			this.mst_kbn.KeepBackColor = 0;
			this.mst_kbn.Location = new System.Drawing.Point(208, 8);
			this.mst_kbn.LockReadOnlyMode = false;
			this.mst_kbn.MaxValue = int.MaxValue;
			this.mst_kbn.MinValue = int.MinValue;
			this.mst_kbn.Name = "mst_kbn";
			this.mst_kbn.NameObject = this.lblHanKbnNm;
			this.mst_kbn.ParentCode = null;
			this.mst_kbn.ParentConnectMode = false;
			this.mst_kbn.Prefix = "";
			this.mst_kbn.SearchId = "";
			this.mst_kbn.SearchMode = true;
			this.mst_kbn.Size = new System.Drawing.Size(75, 22);
			this.mst_kbn.StaticMode = false;
			this.mst_kbn.TabIndex = 2374;
			this.mst_kbn.TextKind = ControlUtil.TextKinds.Code;
			this.mst_kbn.ToUpper = false;
			this.mst_kbn.Value = "";
			this.mst_kbn.Visible = false;
			//
			// lblHanKbnNm
			//
			this.lblHanKbnNm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHanKbnNm.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblHanKbnNm.GroupId = "";
			this.lblHanKbnNm.IsDynamic = false;
			this.lblHanKbnNm.Location = new System.Drawing.Point(318, 8);
			this.lblHanKbnNm.MaxLength = int.MaxValue;
			this.lblHanKbnNm.Name = "lblHanKbnNm";
			this.lblHanKbnNm.Prefix = "";
			this.lblHanKbnNm.Size = new System.Drawing.Size(300, 22);
			this.lblHanKbnNm.TabIndex = 2375;
			this.lblHanKbnNm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblHanKbnNm.TextKind = ControlUtil.TextKinds.None;
			this.lblHanKbnNm.Value = "";
			this.lblHanKbnNm.Visible = false;
			//
			// baseLabel1
			//
			this.baseLabel1.AutoSize = true;
			this.baseLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.baseLabel1.GroupId = "";
			this.baseLabel1.IsDynamic = false;
			this.baseLabel1.Location = new System.Drawing.Point(136, 9);
			this.baseLabel1.MaxLength = int.MaxValue;
			this.baseLabel1.Name = "baseLabel1";
			this.baseLabel1.Prefix = "";
			this.baseLabel1.Size = new System.Drawing.Size(71, 15);
			this.baseLabel1.TabIndex = 2377;
			this.baseLabel1.Text = "汎用区分";
			this.baseLabel1.TextKind = ControlUtil.TextKinds.None;
			this.baseLabel1.Value = "汎用区分";
			this.baseLabel1.Visible = false;
			//
			// grdLabel1
			//
			this.grdLabel1.AutoSize = true;
			this.grdLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.grdLabel1.GroupId = "";
			this.grdLabel1.IsDynamic = false;
			this.grdLabel1.Location = new System.Drawing.Point(11, 21);
			this.grdLabel1.MaxLength = int.MaxValue;
			this.grdLabel1.Name = "grdLabel1";
			this.grdLabel1.Prefix = "";
			this.grdLabel1.Size = new System.Drawing.Size(71, 15);
			this.grdLabel1.TabIndex = 2378;
			this.grdLabel1.Text = "分類種別";
			this.grdLabel1.TextKind = ControlUtil.TextKinds.None;
			this.grdLabel1.Value = "分類種別";
			//
			// grdLabel2
			//
			this.grdLabel2.AutoSize = true;
			this.grdLabel2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.grdLabel2.GroupId = "";
			this.grdLabel2.IsDynamic = false;
			this.grdLabel2.Location = new System.Drawing.Point(922, 21);
			this.grdLabel2.MaxLength = int.MaxValue;
			this.grdLabel2.Name = "grdLabel2";
			this.grdLabel2.Prefix = "";
			this.grdLabel2.Size = new System.Drawing.Size(71, 15);
			this.grdLabel2.TabIndex = 2379;
			this.grdLabel2.Text = "受注分類";
			this.grdLabel2.TextKind = ControlUtil.TextKinds.None;
			this.grdLabel2.Value = "受注分類";
			//
			// grdList2
			//
			this.grdList2.AllowBlank = false;
			this.grdList2.AlwaysEntryMode = false;
			this.grdList2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.grdList2.AutoNewRow = false;
			this.grdList2.ChangedEventMode = false;
			this.grdList2.CheckboxId = "checkbox";
			this.grdList2.ChgFlgId = "chg_flg";
			this.grdList2.ColorManualFlg = false;
			this.grdList2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.grdList2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.dataGridViewTextBoxColumn1,
				this.dataGridViewTextBoxColumn2,
				this.dataGridViewTextBoxColumn3});
			this.grdList2.ConfigFormId = "";
			this.grdList2.CountObject = this.lbl_listCount2;
			this.grdList2.DeleteInsertMode = false;
			this.grdList2.EditKeepMode = false;
			this.grdList2.EnterKeyNormalMode = false;
			this.grdList2.FocusReadOnlyMode = false;
			this.grdList2.ForwardStrictHelperButton = null;
			this.grdList2.ForwardStrictMode = false;
			this.grdList2.KeyChangeableMode = false;
			this.grdList2.KeySeparator = "";
			this.grdList2.Location = new System.Drawing.Point(925, 39);
			this.grdList2.LockBackColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this.grdList2.Name = "grdList2";
			this.grdList2.ReadOnly = true;
			this.grdList2.RecFlgId = "rec_flg";
			this.grdList2.RegistManualMode = false;
			this.grdList2.Required = false;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.NullValue = null;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdList2.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.grdList2.RowHeadersVisible = false;
			this.grdList2.RowHeadersWidth = 70;
			this.grdList2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.grdList2.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.grdList2.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.grdList2.RowTemplate.Height = 24;
			this.grdList2.SaveColumnSize = false;
			this.grdList2.SeqFlgId = "seq_no";
			this.grdList2.Size = new System.Drawing.Size(230, 578);
			this.grdList2.StaticMode = false;
			this.grdList2.TabIndex = 2380;
			//
			// dataGridViewTextBoxColumn1
			//
			this.dataGridViewTextBoxColumn1.HeaderText = "コード";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			//
			// dataGridViewTextBoxColumn2
			//
			this.dataGridViewTextBoxColumn2.FillWeight = 280F;
			this.dataGridViewTextBoxColumn2.HeaderText = "名称(区分)";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			this.dataGridViewTextBoxColumn2.Width = 150;
			//
			// dataGridViewTextBoxColumn3
			//
			this.dataGridViewTextBoxColumn3.FillWeight = 500F;
			this.dataGridViewTextBoxColumn3.HeaderText = "完了";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			this.dataGridViewTextBoxColumn3.Width = 250;
			//
			// lbl_listCount2
			//
			this.lbl_listCount2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbl_listCount2.GroupId = "";
			this.lbl_listCount2.IsDynamic = false;
			this.lbl_listCount2.Location = new System.Drawing.Point(1074, 23);
			this.lbl_listCount2.MaxLength = int.MaxValue;
			this.lbl_listCount2.Name = "lbl_listCount2";
			this.lbl_listCount2.Prefix = "";
			this.lbl_listCount2.Size = new System.Drawing.Size(57, 13);
			this.lbl_listCount2.TabIndex = 2381;
			this.lbl_listCount2.Text = "0";
			this.lbl_listCount2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbl_listCount2.TextKind = ControlUtil.TextKinds.None;
			this.lbl_listCount2.Value = "0";
			//
			// baseLabel5
			//
			this.baseLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.baseLabel5.GroupId = "";
			this.baseLabel5.IsDynamic = false;
			this.baseLabel5.Location = new System.Drawing.Point(1134, 23);
			this.baseLabel5.MaxLength = int.MaxValue;
			this.baseLabel5.Name = "baseLabel5";
			this.baseLabel5.Prefix = "";
			this.baseLabel5.Size = new System.Drawing.Size(20, 13);
			this.baseLabel5.TabIndex = 2382;
			this.baseLabel5.Text = "件";
			this.baseLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.baseLabel5.TextKind = ControlUtil.TextKinds.None;
			this.baseLabel5.Value = "件";
			//
			// tan_cd
			//
			this.tan_cd.AlignManualMode = false;
			this.tan_cd.AlwaysValidateMode = false;
			this.tan_cd.AutoDefaultMode = false;
			this.tan_cd.AutoForwardMode = false;
			this.tan_cd.BackColorKeepFlg = false;
			this.tan_cd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tan_cd.ByteMode = false;
			this.tan_cd.ChildObject = null;
			this.tan_cd.ChildValue = "";
			this.tan_cd.CodeFieldsMap = null;
			this.tan_cd.CodeHintMode = false;
			this.tan_cd.CodeKbn = "00R";
			this.tan_cd.CustomInputCheck = false;
			this.tan_cd.DefaultValue = "";
			this.tan_cd.EnterKeyFlg = false;
			this.tan_cd.EnterValidateMode = false;
			this.tan_cd.ExceptChanged = false;
			this.tan_cd.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.tan_cd.GroupId = "";
			this.tan_cd.ImeManualMode = false;
			this.tan_cd.IsDynamic = false;
			this.tan_cd.KeepBackColor = 0;
			this.tan_cd.Location = new System.Drawing.Point(696, 9);
			this.tan_cd.LockReadOnlyMode = false;
			this.tan_cd.MaxValue = int.MaxValue;
			this.tan_cd.MinValue = int.MinValue;
			this.tan_cd.Name = "tan_cd";
			this.tan_cd.NameObject = this.lblHanKbnNm;
			this.tan_cd.ParentCode = null;
			this.tan_cd.ParentConnectMode = false;
			this.tan_cd.Prefix = "";
			this.tan_cd.SearchId = "";
			this.tan_cd.SearchMode = true;
			this.tan_cd.Size = new System.Drawing.Size(75, 22);
			this.tan_cd.StaticMode = false;
			this.tan_cd.TabIndex = 2383;
			this.tan_cd.TextKind = ControlUtil.TextKinds.Code;
			this.tan_cd.ToUpper = false;
			this.tan_cd.Value = "";
			this.tan_cd.Visible = false;
			//
			// BASV1091
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1174, 660);
			this.Controls.Add(this.tan_cd);
			this.Controls.Add(this.baseLabel5);
			this.Controls.Add(this.lbl_listCount2);
			this.Controls.Add(this.grdList2);
			this.Controls.Add(this.grdLabel2);
			this.Controls.Add(this.grdLabel1);
			this.Controls.Add(this.btn_mst_kbn);
			this.Controls.Add(this.baseLabel1);
			this.Controls.Add(this.lblHanKbnNm);
			this.Controls.Add(this.mst_kbn);
			this.Controls.Add(this.panel13);
			this.Controls.Add(this.baseLabel4);
			this.Controls.Add(this.lbl_listCount);
			this.Controls.Add(this.grdList);
			this.KeyPreview = true;
			this.Name = "BASV1091";
			this.Text = "商品分類マスタ";
			this.KeyValidated += new BaseForm.KeyValidatedEventHandler(this.BASV1091_KeyValidated);
			this.ItemSearch += new BaseForm.ItemSearchEventHandler(this.BASV1091_ItemSearch);
			this.Load += new System.EventHandler(this.BASV1091_Load);
			((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
			this.panel13.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdList2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// BASV1091クラスのデフォルトコンストラクタです。
		/// </summary>
		public BASV1091()
		{
			InitializeComponent();
			// The logic is created after InitializeComponent, so the controls it receives already
			// exist.
			this.logic = new BASV1091Logic(this);
		}
		#endregion

		#region イベント
		#region ロードイベント
		/// <summary>
		/// BASV1091フォームのロードイベントです。
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void BASV1091_Load(object sender, EventArgs e)
		{
			try
			{
				this.logic.init();
			}
			catch (Exception ex)
			{
				base.parseError(ex);
			}
			// A separate try block means the first search still runs and reports its own error
			// even if init throws.
			try
			{
				this.logic.search();
			}
			catch (Exception ex)
			{
				base.parseError(ex);
			}
		}
		#endregion

		#region キー項目検証完了イベント
		/// <summary>
		/// キー項目検証完了イベント
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void BASV1091_KeyValidated(object sender, KeyValidatedEventArgs e)
		{
			try
			{
				// Each validated key input triggers a full re-search.
				logic.search();
			}
			catch (Exception ex)
			{
				base.parseError(ex);
			}
		}
		#endregion

		#region 行追加メニュー
		/// <summary>
		/// 行追加
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void btnSF05_Click(object sender, EventArgs e)
		{
			try
			{
				// Rows can be added only to the editable grid, which is passed by name along with
				// the argument 1.
				this.logic.insertRow("grdList", 1);
			}
			catch (Exception ex)
			{
				base.parseError(ex);
			}
		}
		#endregion

		#region 行削除メニュー
		/// <summary>
		/// 行削除
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void btnSF06_Click(object sender, EventArgs e)
		{
			try
			{
				this.logic.deleteSelectedRow("grdList");
			}
			catch (Exception ex)
			{
				base.parseError(ex);
			}
		}
		#endregion

		#region F4(抽出)
		/// <summary>
		/// F4(抽出)
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void btnF04_Click(object sender, EventArgs e)
		{
			try
			{
				// Runs the same search as load, although the F4 button is hidden by default.
				this.logic.search();
			}
			catch (Exception ex)
			{
				base.parseError(ex);
			}
		}
		#endregion

		#region F3(検索)
		/// <summary>
		/// F3(検索)
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void btnF03_Click(object sender, EventArgs e)
		{
			try
			{
				// Uses searchEvent rather than the search called by load and F4.
				this.logic.searchEvent();
			}
			catch (Exception ex)
			{
				base.parseError(ex);
			}
		}
		#endregion

		#region F12(終了)
		/// <summary>
		/// F12(終了)
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void btnF12_Click(object sender, EventArgs e)
		{
			try
			{
				this.logic.end();
			}
			catch (Exception ex)
			{
				base.parseError(ex);
			}
		}
		#endregion

		#region F1(登録)
		/// <summary>
		/// F1(登録)
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void btnF01_Click(object sender, EventArgs e)
		{
			try
			{
				this.logic.regist();
			}
			catch (Exception ex)
			{
				base.parseError(ex);
			}
		}
		#endregion

		#region 検索処理(コード情報の取得)
		/// <summary>
		/// 検索処理(コード情報の取得)
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void BASV1091_ItemSearch(object sender, ItemSearchEventArgs e)
		{
			try
			{
				// Passes on the id of the control that raised the lookup and its search id.
				this.logic.searchItem(e.ObjectId, e.SearchId);
			}
			catch (Exception ex)
			{
				base.parseError(ex);
			}
		}
		#endregion
		#endregion
	}
}
