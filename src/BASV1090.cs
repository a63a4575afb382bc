/*
 * A Windows Forms screen for maintaining a general-purpose master: a category code is entered in
 * mst_kbn, and the matching rows are shown and edited in grdList. Every button, search and
 * validation event is passed on to one BASV1090Logic instance, which the form builds in its
 * constructor. Each handler catches exceptions and sends them to parseError, so a failure in the
 * logic does not close the form. FormClosing asks the logic whether unsaved work may be lost and
 * cancels the close when it may not.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace torrelio {
    /// <summary>
    /// 汎用マスタメンテナンス
    /// </summary>
    public class BASV1090 : BaseSearchForm {
        /// <summary>
        /// Editable list grid; its CountObject is lbl_listCount, the label just above it on the
        /// right, with baseLabel4 beside it.
        /// </summary>
        private BaseGrid grdList;
        /// <summary>
        /// Category code input; its NameObject is lblHanKbnNm, and btn_mst_kbn is linked to it
        /// through LinkObject.
        /// </summary>
        private BaseTextBox mst_kbn;
        private BaseLabel lblHanKbnNm;
        private BaseLabel lbl_listCount;
        private BaseLabel baseLabel4;
        private Panel panel13;
        private BaseButton btnF12;
        private BaseButton btnSF06;
        private BaseButton btnSF05;
        private BaseButton btnF03;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private BaseButton btnF04;
        private BaseButton btnF01;
        private BaseLabel baseLabel1;
        private CodeListButton btn_mst_kbn;
        private BaseButton btnSF08;
        private BaseButton btnSF02;
        /// <summary>
        /// Holds all screen behaviour; it is created with this form as its argument, so handlers
        /// run only after construction.
        /// </summary>
        private BASV1090Logic logic;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースを解放する
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only managed designer components are released here, and only when disposing is true.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面レイアウト初期化
        /// </summary>
        private void InitializeComponent() {
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            grdList = new BaseGrid();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            lbl_listCount = new BaseLabel();
            mst_kbn = new BaseTextBox();
            lblHanKbnNm = new BaseLabel();
            btn_mst_kbn = new CodeListButton();
            baseLabel1 = new BaseLabel();
            baseLabel4 = new BaseLabel();
            panel13 = new Panel();
            btnSF08 = new BaseButton();
            btnF12 = new BaseButton();
            btnSF02 = new BaseButton();
            btnF01 = new BaseButton();
            btnF04 = new BaseButton();
            btnSF06 = new BaseButton();
            btnSF05 = new BaseButton();
            btnF03 = new BaseButton();
            ((System.ComponentModel.ISupportInitialize)grdList).BeginInit();
            panel13.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdList
            // 
            grdList.AllowBlank = false;
            grdList.AlwaysEntryMode = false;
            grdList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdList.AutoNewRow = false;
            grdList.ChangedEventMode = false;
            grdList.CheckboxId = "checkbox";
            grdList.ChgFlgId = "chg_flg";
            grdList.ColorManualFlg = false;
            grdList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdList.Columns.AddRange(new DataGridViewColumn[] {
                Column1,
                Column2,
                Column3});
            grdList.ConfigFormId = "";
            grdList.CountObject = lbl_listCount;
            grdList.DeleteInsertMode = false;
            grdList.EditKeepMode = false;
            grdList.EnterKeyNormalMode = false;
            grdList.FocusReadOnlyMode = false;
            grdList.ForwardStrictHelperButton = null;
            grdList.ForwardStrictMode = false;
            grdList.KeyChangeableMode = false;
            grdList.KeySeparator = "";
            grdList.Location = new Point(8, 48);
            grdList.LockBackColor = Color.FromArgb(128, 255, 255);
            grdList.Name = "grdList";
            grdList.RecFlgId = "rec_flg";
            grdList.RegistManualMode = false;
            grdList.Required = true;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("ＭＳ ゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.NullValue = null;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            grdList.RowHeadersDefaultCellStyle = rowHeaderStyle;
            grdList.RowHeadersVisible = false;
            grdList.RowHeadersWidth = 70;
            rowsStyle.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            grdList.RowsDefaultCellStyle = rowsStyle;
            grdList.RowTemplate.DefaultCellStyle.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            grdList.RowTemplate.Height = 24;
            grdList.SaveColumnSize = true;
            grdList.SeqFlgId = "seq_no";
            grdList.Size = new Size(1168, 536);
            grdList.StaticMode = false;
            grdList.TabIndex = 2;
            grdList.TabStop = false;
            // 
            // Column1
            // 
            Column1.HeaderText = "コード";
            Column1.Name = "Column1";
            // 
            // Column2
            // 
            Column2.FillWeight = 280f;
            Column2.HeaderText = "名称(区分)";
            Column2.Name = "Column2";
            Column2.Width = 150;
            // 
            // Column3
            // 
            Column3.FillWeight = 500f;
            Column3.HeaderText = "完了";
            Column3.Name = "Column3";
            Column3.Width = 250;
            // 
            // lbl_listCount
            // 
            lbl_listCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbl_listCount.GroupId = "";
            lbl_listCount.IsDynamic = false;
            lbl_listCount.Location = new Point(1088, 32);
            lbl_listCount.MaxLength = int.MaxValue;
            lbl_listCount.Name = "lbl_listCount";
            lbl_listCount.Prefix = "";
            lbl_listCount.Size = new Size(57, 13);
            lbl_listCount.TabIndex = 905;
            lbl_listCount.Text = "0";
            lbl_listCount.TextAlign = ContentAlignment.MiddleRight;
            lbl_listCount.TextKind = ControlUtil.TextKinds.None;
            lbl_listCount.Value = "0";
            // 
            // mst_kbn
            // 
            mst_kbn.AlignManualMode = false;
            mst_kbn.AlwaysValidateMode = false;
            mst_kbn.AutoDefaultMode = false;
            mst_kbn.AutoForwardMode = false;
            mst_kbn.BackColorKeepFlg = false;
            mst_kbn.BorderStyle = BorderStyle.FixedSingle;
            mst_kbn.ByteMode = false;
            mst_kbn.ChildObject = null;
            mst_kbn.ChildValue = "";
            mst_kbn.CodeFieldsMap = null;
            mst_kbn.CodeHintMode = false;
            mst_kbn.CodeKbn = "00R";
            mst_kbn.CustomInputCheck = false;
            mst_kbn.DefaultValue = "";
            mst_kbn.EnterKeyFlg = false;
            mst_kbn.EnterValidateMode = false;
            mst_kbn.ExceptChanged = true;
            mst_kbn.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            mst_kbn.GroupId = "";
            mst_kbn.ImeManualMode = false;
            mst_kbn.IsDynamic = false;
            mst_kbn.KeepBackColor = 0;
            mst_kbn.Location = new Point(88, 16);
            mst_kbn.LockReadOnlyMode = false;
            mst_kbn.MaxValue = int.MaxValue;
            mst_kbn.MinValue = int.MinValue;
            mst_kbn.Name = "mst_kbn";
            mst_kbn.NameObject = lblHanKbnNm;
            mst_kbn.ParentCode = null;
            mst_kbn.ParentConnectMode = false;
            mst_kbn.Prefix = "";
            mst_kbn.SearchId = "";
            mst_kbn.SearchMode = true;
            mst_kbn.Size = new Size(75, 22);
            mst_kbn.StaticMode = false;
            mst_kbn.TabIndex = 0;
            mst_kbn.TextKind = ControlUtil.TextKinds.Code;
            mst_kbn.ToUpper = false;
            mst_kbn.Value = "";
            // 
            // lblHanKbnNm
            // 
            lblHanKbnNm.BorderStyle = BorderStyle.FixedSingle;
            lblHanKbnNm.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            lblHanKbnNm.GroupId = "";
            lblHanKbnNm.IsDynamic = false;
            lblHanKbnNm.Location = new Point(200, 16);
            lblHanKbnNm.MaxLength = int.MaxValue;
            lblHanKbnNm.Name = "lblHanKbnNm";
            lblHanKbnNm.Prefix = "";
            lblHanKbnNm.Size = new Size(300, 22);
            lblHanKbnNm.TabIndex = 4;
            lblHanKbnNm.TextAlign = ContentAlignment.MiddleLeft;
            lblHanKbnNm.TextKind = ControlUtil.TextKinds.None;
            lblHanKbnNm.Value = "";
            // 
            // btn_mst_kbn
            // 
            btn_mst_kbn.CodeKbn = "";
            btn_mst_kbn.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            btn_mst_kbn.GroupId = "";
            btn_mst_kbn.LinkObject = mst_kbn;
            btn_mst_kbn.Location = new Point(168, 16);
            btn_mst_kbn.Name = "btn_mst_kbn";
            btn_mst_kbn.ParentCode = null;
            btn_mst_kbn.Size = new Size(30, 22);
            btn_mst_kbn.TabIndex = 2131;
            btn_mst_kbn.TabStop = false;
            btn_mst_kbn.Text = "▼";
            btn_mst_kbn.UseVisualStyleBackColor = true;
            // 
            // baseLabel1
            // 
            baseLabel1.AutoSize = true;
            baseLabel1.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            baseLabel1.GroupId = "";
            baseLabel1.IsDynamic = false;
            baseLabel1.Location = new Point(16, 20);
            baseLabel1.MaxLength = int.MaxValue;
            baseLabel1.Name = "baseLabel1";
            baseLabel1.Prefix = "";
            baseLabel1.Size = new Size(71, 15);
            baseLabel1.TabIndex = 2373;
            baseLabel1.Text = "汎用区分";
            baseLabel1.TextKind = ControlUtil.TextKinds.None;
            baseLabel1.Value = "汎用区分";
            // 
            // baseLabel4
            // 
            baseLabel4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            baseLabel4.GroupId = "";
            baseLabel4.IsDynamic = false;
            baseLabel4.Location = new Point(1148, 32);
            baseLabel4.MaxLength = int.MaxValue;
            baseLabel4.Name = "baseLabel4";
            baseLabel4.Prefix = "";
            baseLabel4.Size = new Size(20, 13);
            baseLabel4.TabIndex = 906;
            baseLabel4.Text = "件";
            baseLabel4.TextAlign = ContentAlignment.MiddleLeft;
            baseLabel4.TextKind = ControlUtil.TextKinds.None;
            baseLabel4.Value = "件";
            // 
            // panel13
            // 
            panel13.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel13.BackColor = SystemColors.GradientActiveCaption;
            panel13.BorderStyle = BorderStyle.Fixed3D;
            panel13.Controls.Add(btnSF08);
            panel13.Controls.Add(btnF12);
            panel13.Controls.Add(btnSF02);
            panel13.Controls.Add(btnF01);
            panel13.Controls.Add(btnF04);
            panel13.Controls.Add(btnSF06);
            panel13.Controls.Add(btnSF05);
            panel13.Controls.Add(btnF03);
            panel13.Location = new Point(-8, 592);
            panel13.Name = "panel13";
            panel13.Size = new Size(1200, 56);
            panel13.TabIndex = 908;
            // 
            // btnSF08
            // 
            btnSF08.BackColor = SystemColors.ControlLight;
            btnSF08.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            btnSF08.ForeColor = Color.Purple;
            btnSF08.GroupId = "1";
            btnSF08.Location = new Point(640, 8);
            btnSF08.Name = "btnSF08";
            btnSF08.NoCheckFlg = false;
            btnSF08.Size = new Size(112, 32);
            btnSF08.TabIndex = 954;
            btnSF08.TabStop = false;
            btnSF08.Text = "SF8:ﾌｧｲﾙ取込";
            btnSF08.UseVisualStyleBackColor = false;
            btnSF08.Click += new EventHandler(btnSF08_Click);
            // 
            // btnF12
            // 
            btnF12.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnF12.BackColor = Color.FromArgb(224, 224, 224);
            btnF12.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            btnF12.GroupId = "";
            btnF12.Location = new Point(1080, 8);
            btnF12.Name = "btnF12";
            btnF12.NoCheckFlg = true;
            btnF12.Size = new Size(96, 32);
            btnF12.TabIndex = 15;
            btnF12.TabStop = false;
            btnF12.Text = "F12:終了";
            btnF12.UseVisualStyleBackColor = false;
            btnF12.Click += new EventHandler(btnF12_Click);
            // 
            // btnSF02
            // 
            btnSF02.BackColor = SystemColors.ControlLight;
            btnSF02.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            btnSF02.ForeColor = Color.Purple;
            btnSF02.GroupId = "1";
            btnSF02.Location = new Point(120, 8);
            btnSF02.Name = "btnSF02";
            btnSF02.NoCheckFlg = false;
            btnSF02.Size = new Size(112, 32);
            btnSF02.TabIndex = 953;
            btnSF02.TabStop = false;
            btnSF02.Text = "SF2:ﾌｧｲﾙ出力";
            btnSF02.UseVisualStyleBackColor = false;
            btnSF02.Click += new EventHandler(btnSF02_Click);
            // 
            // btnF01
            // 
            btnF01.BackColor = SystemColors.ControlLight;
            btnF01.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            btnF01.GroupId = "1";
            btnF01.Location = new Point(16, 8);
            btnF01.Name = "btnF01";
            btnF01.NoCheckFlg = false;
            btnF01.Size = new Size(96, 32);
            btnF01.TabIndex = 910;
            btnF01.TabStop = false;
            btnF01.Text = "F1:登録";
            btnF01.UseVisualStyleBackColor = false;
            btnF01.Click += new EventHandler(btnF01_Click);
            // 
            // btnF04
            // 
            btnF04.BackColor = SystemColors.ControlLight;
            btnF04.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            btnF04.GroupId = "1";
            btnF04.Location = new Point(336, 8);
            btnF04.Name = "btnF04";
            btnF04.NoCheckFlg = false;
            btnF04.Size = new Size(96, 32);
            btnF04.TabIndex = 909;
            btnF04.TabStop = false;
            btnF04.Text = "F4:抽出";
            btnF04.UseVisualStyleBackColor = false;
            btnF04.Click += new EventHandler(btnF04_Click);
            // 
            // btnSF06
            // 
            btnSF06.BackColor = Color.FromArgb(224, 224, 224);
            btnSF06.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            btnSF06.GroupId = "";
            btnSF06.Location = new Point(536, 8);
            btnSF06.Name = "btnSF06";
            btnSF06.NoCheckFlg = false;
            btnSF06.Size = new Size(96, 32);
            btnSF06.TabIndex = 14;
            btnSF06.TabStop = false;
            btnSF06.Text = "SF6:行削除";
            btnSF06.UseVisualStyleBackColor = false;
            btnSF06.Click += new EventHandler(btnSF06_Click);
            // 
            // btnSF05
            // 
            btnSF05.BackColor = Color.FromArgb(224, 224, 224);
            btnSF05.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            btnSF05.GroupId = "";
            btnSF05.Location = new Point(440, 8);
            btnSF05.Name = "btnSF05";
            btnSF05.NoCheckFlg = false;
            btnSF05.Size = new Size(96, 32);
            btnSF05.TabIndex = 13;
            btnSF05.TabStop = false;
            btnSF05.Text = "SF5:行追加";
            btnSF05.UseVisualStyleBackColor = false;
            btnSF05.Click += new EventHandler(btnSF05_Click);
            // 
            // btnF03
            // 
            btnF03.BackColor = Color.FromArgb(224, 224, 224);
            btnF03.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            btnF03.GroupId = "";
            btnF03.Location = new Point(240, 8);
            btnF03.Name = "btnF03";
            btnF03.NoCheckFlg = true;
            btnF03.Size = new Size(96, 32);
            btnF03.TabIndex = 12;
            btnF03.TabStop = false;
            btnF03.Text = "F3:検索";
            btnF03.UseVisualStyleBackColor = false;
            btnF03.Visible = false;
            btnF03.Click += new EventHandler(btnF03_Click);
            // 
            // BASV1090
            // 
            this.AutoScaleDimensions = new SizeF(7f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1184, 641);
            this.Controls.Add(btn_mst_kbn);
            this.Controls.Add(panel13);
            this.Controls.Add(baseLabel1);
            this.Controls.Add(lblHanKbnNm);
            this.Controls.Add(baseLabel4);
            this.Controls.Add(mst_kbn);
            this.Controls.Add(lbl_listCount);
            this.Controls.Add(grdList);
            this.KeyPreview = true;
            this.Name = "BASV1090";
            this.ShowChange = true;
            this.Text = "汎用マスタ";
            this.KeyValidated += new BaseForm.KeyValidatedEventHandler(BASV1090_KeyValidated);
            this.ItemSearch += new BaseForm.ItemSearchEventHandler(BASV1090_ItemSearch);
            this.FormClosing += new FormClosingEventHandler(BASV1090_FormClosing);
            this.Load += new EventHandler(BASV1090_Load);
            ((System.ComponentModel.ISupportInitialize)grdList).EndInit();
            panel13.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BASV1090() {
            InitializeComponent();

            // Created after InitializeComponent so that the logic receives a form whose controls
            // already exist.
            logic = new BASV1090Logic(this);
        }

        /// <summary>
        /// 起動時処理
        /// </summary>
        private void BASV1090_Load(object sender, EventArgs e) {
            try {
                // Startup work runs on Load, after the constructor has created the logic object.
                logic.init();
            } catch (Exception ex) {
                this.parseError(ex);
            }
        }

        /// <summary>
        /// F1:登録
        /// </summary>
        private void btnF01_Click(object sender, EventArgs e) {
           try {
               logic.regist();
            } catch (Exception ex) {
                this.parseError(ex);
            }
        }

        /// <summary>
        /// F3:検索
        /// </summary>
        private void btnF03_Click(object sender, EventArgs e) {
           try {
               logic.searchEvent();
            } catch (Exception ex) {
                this.parseError(ex);
            }
        }

        /// <summary>
        /// F12:終了
        /// </summary>
        private void btnF12_Click(object sender, EventArgs e) {
            try {
                logic.procF12();
            } catch (Exception ex) {
                this.parseError(ex);
            }
        }

        /// <summary>
        /// 項目検索イベント
        /// </summary>
        private void BASV1090_ItemSearch(object sender, ItemSearchEventArgs e) {
            try {
                // Passes on which control asked for a lookup (ObjectId) and which lookup to run
                // (SearchId).
                logic.searchItem(e.ObjectId, e.SearchId);
            } catch (Exception ex) {
                this.parseError(ex);
            }
        }

        /// <summary>
        /// F4:抽出
        /// </summary>
        private void btnF04_Click(object sender, EventArgs e) {
            try {
                logic.search();
            } catch (Exception ex) {
                this.parseError(ex);
            }
        }

        /// <summary>
        /// SF5:行追加
        /// </summary>
        private void btnSF05_Click(object sender, EventArgs e) {
            try {
                // The grid is named by its string id "grdList", matching the Name set in the
                // layout; 1 is passed as the second argument.
                logic.insertRow("grdList", 1);
            } catch (Exception ex) {
                this.parseError(ex);
            }
        }

        /// <summary>
        /// SF6:行削除
        /// </summary>
        private void btnSF06_Click(object sender, EventArgs e) {
            try {
                // Acts on the selected rows of the grid whose Name is "grdList".
                logic.deleteSelectedRow("grdList");
            } catch (Exception ex) {
                this.parseError(ex);
            }
        }

        /// <summary>
        /// キー項目検証イベント
        /// </summary>
        private void BASV1090_KeyValidated(object sender, KeyValidatedEventArgs e) {
            try {
                // Validating the key field runs the same extraction as the F4 button.
                logic.search();
            } catch (Exception ex) {
                this.parseError(ex);
            }
        }

        /// <summary>
        /// SF2:ファイル出力
        /// </summary>
        private void btnSF02_Click(object sender, EventArgs e) {
            try {
                logic.export();
            } catch (Exception ex) {
                this.parseError(ex);
            }
        }
        /// <summary>
        /// SF8:ファイル取込
        /// </summary>
        private void btnSF08_Click(object sender, EventArgs e) {
            try {
                logic.import();
            } catch (Exception ex) {
                this.parseError(ex);
            }
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        private void BASV1090_FormClosing(object sender, FormClosingEventArgs e) {
            try {
                // If confirmLost returns false, e.Cancel keeps the form open. An exception here is
                // reported and does not cancel the close.
                if (!logic.confirmLost()) {
                    e.Cancel = true;
                }
            } catch (Exception ex) {
                this.parseError(ex);
            }
        }
    }
}
