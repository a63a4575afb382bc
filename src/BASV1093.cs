/*
 * A WinForms screen titled 文言マスタ shows a three-column editable grid and hands every user action to
 * a BASV1093Logic built with a reference to this form. Each wired handler makes one logic call
 * inside try/catch and passes any exception to parseError, so failures are reported by the base
 * form rather than escaping the event. Loading runs init, then search, and later key validation
 * reruns that search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace torrelio
{
  public class BASV1093 : BaseSearchForm
  {
    private BaseGrid grdList;
    /// <summary>
    /// The grid's CountObject points here; it starts at "0".
    /// </summary>
    private BaseLabel lbl_listCount;
    private BaseLabel baseLabel4;
    private System.Windows.Forms.Panel panel13;
    private BaseButton btnF12;
    private BaseButton btnSF06;
    private BaseButton btnSF05;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
    private BaseButton btnF01;
    /// <summary>
    /// Linked to mst_kbn through LinkObject and created hidden.
    /// </summary>
    private CodeListButton btn_mst_kbn;
    /// <summary>
    /// Hidden code box with CodeKbn "00R"; its NameObject is lblHanKbnNm.
    /// </summary>
    private BaseTextBox mst_kbn;
    private BaseLabel lblHanKbnNm;
    private BaseLabel baseLabel1;

    private System.ComponentModel.IContainer components = null;

    //変数
    private BASV1093Logic logic;

    /// <summary>
    /// The controls exist before the logic receives this form.
    /// </summary>
    public BASV1093()
    {
      InitializeComponent();
      logic = new BASV1093Logic(this);
    }

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      // InitializeComponent never assigns components, so normally only base disposal runs here.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// 画面初期化時の処理を行います。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BASV1093_Load(object sender, EventArgs e)
    {
      // init and search sit in separate try blocks, so a failed init is reported and the first
      // search is still attempted.
      try
      {
        // ロジックを初期化
        logic.init();
      }
      catch (Exception ex)
      {
        //例外処理ルーチン
        parseError(ex);
      }

      try
      {

        // 検索処理を実行
        logic.search();
      }
      catch (Exception ex)
      {
        //例外処理ルーチン
        parseError(ex);
      }
    }

    /// <summary>
    /// 登録ボタンを押下時の処理を行います。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnF01_Click(object sender, EventArgs e)
    {
      try
      {
        // 登録処理
        logic.regist();
      }
      catch (Exception ex)
      {
        //例外処理ルーチン
        parseError(ex);
      }
    }

    /// <summary>
    /// 出力ボタンをクリックした時の処理を行います。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnF03_Click(object sender, EventArgs e)
    {
      try
      {
        // 出力処理を実行
        logic.searchEvent();
      }
      catch (Exception ex)
      {
        //例外処理ルーチン
        parseError(ex);
      }
    }

    /// <summary>
    /// 終了ボタンを押下時の処理を行います。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnF12_Click(object sender, EventArgs e)
    {
      try
      {
        // 終了処理
        logic.end();
      }
      catch (Exception ex)
      {
        //例外処理ルーチン
        parseError(ex);
      }
    }

    /// <summary>
    /// 【機　能】  検索ボタンが押された時の処理です
    /// 【備　考】  なし
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BASV1093_ItemSearch(object sender, ItemSearchEventArgs e)
    {

      try
      {
        // The object and search ids from the base form's ItemSearch event go to the logic
        // unchanged.
        logic.searchItem(e.ObjectId, e.SearchId);
      }
      catch (Exception ex)
      {
        //例外処理ルーチン
        parseError(ex);
      }
    }

    private void btnF04_Click(object sender, System.EventArgs e)
    {
      try
      {
        logic.search();
      }
      catch (Exception ex)
      {
        //例外処理ルーチン
        parseError(ex);
      }
    }

    private void btnSF05_Click(object sender, EventArgs e)
    {
      try
      {
        // 明細行追加
        logic.insertRow("grdList", 1);
      }
      catch (Exception ex)
      {
        //例外処理ルーチン
        parseError(ex);
      }
    }

    private void btnSF06_Click(object sender, EventArgs e)
    {
      try
      {
        // 明細行削除
        logic.deleteSelectedRow("grdList");
      }
      catch (Exception ex)
      {
        //例外処理ルーチン
        parseError(ex);
      }
    }

    private void BASV1093_KeyValidated(object sender, KeyValidatedEventArgs e)
    {
      try
      {
        // A validated key reloads the grid through the same search used on load.
        logic.search();
      }
      catch (Exception ex)
      {
        //例外処理ルーチン
        parseError(ex);
      }
    }

    /// <summary>
    /// Wires the grid's row bookkeeping ids (checkbox, chg_flg, rec_flg, seq_no) and its count
    /// label. It creates the code box, lookup button, name label and caption hidden, and turns on
    /// KeyPreview.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      this.grdList = new BaseGrid();
      this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.lbl_listCount = new BaseLabel();
      this.baseLabel4 = new BaseLabel();
      this.panel13 = new System.Windows.Forms.Panel();
      this.btnF12 = new BaseButton();
      this.btnF01 = new BaseButton();
      this.btnSF06 = new BaseButton();
      this.btnSF05 = new BaseButton();
      this.btn_mst_kbn = new CodeListButton();
      this.mst_kbn = new BaseTextBox();
      this.lblHanKbnNm = new BaseLabel();
      this.baseLabel1 = new BaseLabel();
      ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
      this.panel13.SuspendLayout();
      this.SuspendLayout();
      // 
      // grdList
      // 
      this.grdList.AllowBlank = false;
      this.grdList.AlwaysEntryMode = false;
      this.grdList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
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
      this.grdList.ForwardStrictMode = false;
      this.grdList.KeyChangeableMode = false;
      this.grdList.KeySeparator = "";
      this.grdList.Location = new System.Drawing.Point(8, 39);
      this.grdList.LockBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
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
      this.grdList.SeqFlgId = "seq_no";
      this.grdList.Size = new System.Drawing.Size(751, 551);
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
      this.lbl_listCount.Location = new System.Drawing.Point(679, 23);
      this.lbl_listCount.MaxLength = 2147483647;
      this.lbl_listCount.Name = "lbl_listCount";
      this.lbl_listCount.Prefix = "";
      this.lbl_listCount.Size = new System.Drawing.Size(57, 13);
      this.lbl_listCount.TabIndex = 905;
      this.lbl_listCount.Text = "0";
      this.lbl_listCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_listCount.TextKind = ControlUtil.TextKinds.Normal;
      this.lbl_listCount.Value = "0";
      // 
      // baseLabel4
      // 
      this.baseLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.baseLabel4.GroupId = "";
      this.baseLabel4.IsDynamic = false;
      this.baseLabel4.Location = new System.Drawing.Point(739, 23);
      this.baseLabel4.MaxLength = 2147483647;
      this.baseLabel4.Name = "baseLabel4";
      this.baseLabel4.Prefix = "";
      this.baseLabel4.Size = new System.Drawing.Size(20, 13);
      this.baseLabel4.TabIndex = 906;
      this.baseLabel4.Text = "件";
      this.baseLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.baseLabel4.TextKind = ControlUtil.TextKinds.Normal;
      this.baseLabel4.Value = "件";
      // 
      // panel13
      // 
      this.panel13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.panel13.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
      this.panel13.Controls.Add(this.btnF12);
      this.panel13.Controls.Add(this.btnF01);
      this.panel13.Controls.Add(this.btnSF06);
      this.panel13.Controls.Add(this.btnSF05);
      this.panel13.Location = new System.Drawing.Point(2, 596);
      this.panel13.Name = "panel13";
      this.panel13.Size = new System.Drawing.Size(768, 37);
      this.panel13.TabIndex = 908;
      // 
      // btnF12
      // 
      this.btnF12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnF12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnF12.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnF12.GroupId = "";
      this.btnF12.Location = new System.Drawing.Point(661, 5);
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
      // btnSF06
      // 
      this.btnSF06.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnSF06.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnSF06.GroupId = "";
      this.btnSF06.Location = new System.Drawing.Point(542, 5);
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
      this.btnSF05.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnSF05.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnSF05.GroupId = "";
      this.btnSF05.Location = new System.Drawing.Point(453, 5);
      this.btnSF05.Name = "btnSF05";
      this.btnSF05.NoCheckFlg = false;
      this.btnSF05.Size = new System.Drawing.Size(90, 30);
      this.btnSF05.TabIndex = 13;
      this.btnSF05.Text = "SF5:行追加";
      this.btnSF05.UseVisualStyleBackColor = false;
      this.btnSF05.Click += new System.EventHandler(this.btnSF05_Click);
      // 
      // btn_mst_kbn
      // 
      this.btn_mst_kbn.CodeKbn = "";
      this.btn_mst_kbn.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btn_mst_kbn.GroupId = "";
      this.btn_mst_kbn.LinkObject = this.mst_kbn;
      this.btn_mst_kbn.Location = new System.Drawing.Point(161, 6);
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
      this.mst_kbn.Location = new System.Drawing.Point(84, 8);
      this.mst_kbn.LockReadOnlyMode = false;
      this.mst_kbn.MaxValue = 2147483647;
      this.mst_kbn.MinValue = -2147483648;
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
      this.mst_kbn.TextKind = ControlUtil.TextKinds.AlphaNumeric;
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
      this.lblHanKbnNm.Location = new System.Drawing.Point(194, 8);
      this.lblHanKbnNm.MaxLength = 2147483647;
      this.lblHanKbnNm.Name = "lblHanKbnNm";
      this.lblHanKbnNm.Prefix = "";
      this.lblHanKbnNm.Size = new System.Drawing.Size(300, 22);
      this.lblHanKbnNm.TabIndex = 2375;
      this.lblHanKbnNm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblHanKbnNm.TextKind = ControlUtil.TextKinds.Normal;
      this.lblHanKbnNm.Value = "";
      this.lblHanKbnNm.Visible = false;
      // 
      // baseLabel1
      // 
      this.baseLabel1.AutoSize = true;
      this.baseLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.baseLabel1.GroupId = "";
      this.baseLabel1.IsDynamic = false;
      this.baseLabel1.Location = new System.Drawing.Point(12, 9);
      this.baseLabel1.MaxLength = 2147483647;
      this.baseLabel1.Name = "baseLabel1";
      this.baseLabel1.Prefix = "";
      this.baseLabel1.Size = new System.Drawing.Size(71, 15);
      this.baseLabel1.TabIndex = 2377;
      this.baseLabel1.Text = "汎用区分";
      this.baseLabel1.TextKind = ControlUtil.TextKinds.Normal;
      this.baseLabel1.Value = "汎用区分";
      this.baseLabel1.Visible = false;
      // 
      // BASV1093
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(772, 633);
      this.Controls.Add(this.btn_mst_kbn);
      this.Controls.Add(this.baseLabel1);
      this.Controls.Add(this.lblHanKbnNm);
      this.Controls.Add(this.mst_kbn);
      this.Controls.Add(this.panel13);
      this.Controls.Add(this.baseLabel4);
      this.Controls.Add(this.lbl_listCount);
      this.Controls.Add(this.grdList);
      this.KeyPreview = true;
      this.Name = "BASV1093";
      this.Text = "文言マスタ";
      this.KeyValidated += new BaseForm.KeyValidatedEventHandler(this.BASV1093_KeyValidated);
      this.ItemSearch += new BaseForm.ItemSearchEventHandler(this.BASV1093_ItemSearch);
      this.Load += new System.EventHandler(this.BASV1093_Load);
      ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
      this.panel13.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
