namespace Pelmeto
{
    partial class FrmWyborTypuDrukuEtykiet
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radioGroupSposobDruku = new DevExpress.XtraEditors.RadioGroup();
            this.Validator = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSposobDruku.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Validator)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(23, 72);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(106, 72);
            // 
            // radioGroupSposobDruku
            // 
            this.radioGroupSposobDruku.EditValue = 1;
            this.radioGroupSposobDruku.Location = new System.Drawing.Point(12, 12);
            this.radioGroupSposobDruku.Name = "radioGroupSposobDruku";
            this.radioGroupSposobDruku.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupSposobDruku.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupSposobDruku.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupSposobDruku.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Z symbolem firmy"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Z nazwą firmy")});
            this.radioGroupSposobDruku.Size = new System.Drawing.Size(166, 48);
            this.radioGroupSposobDruku.TabIndex = 751;
            // 
            // FrmWyborTypuDrukuEtykiet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(194, 108);
            this.Controls.Add(this.radioGroupSposobDruku);
            this.Name = "FrmWyborTypuDrukuEtykiet";
            this.Text = "Typ etykiety";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWyborParDruk_FormClosing);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.radioGroupSposobDruku, 0);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSposobDruku.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Validator)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.RadioGroup radioGroupSposobDruku;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider Validator;
    }
}
