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
            this.radioGroupTypEtykiety = new DevExpress.XtraEditors.RadioGroup();
            this.Validator = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupTypEtykiety.Properties)).BeginInit();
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
            // radioGroupTypEtykiety
            // 
            this.radioGroupTypEtykiety.EditValue = 1;
            this.radioGroupTypEtykiety.Location = new System.Drawing.Point(12, 12);
            this.radioGroupTypEtykiety.Name = "radioGroupTypEtykiety";
            this.radioGroupTypEtykiety.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupTypEtykiety.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupTypEtykiety.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupTypEtykiety.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Z symbolem firmy"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Z nazwą firmy")});
            this.radioGroupTypEtykiety.Size = new System.Drawing.Size(166, 48);
            this.radioGroupTypEtykiety.TabIndex = 751;
            // 
            // FrmWyborTypuDrukuEtykiet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(194, 108);
            this.Controls.Add(this.radioGroupTypEtykiety);
            this.Name = "FrmWyborTypuDrukuEtykiet";
            this.Text = "Typ etykiety";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWyborTypuDrukuEtykiet_FormClosing);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.radioGroupTypEtykiety, 0);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupTypEtykiety.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Validator)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.RadioGroup radioGroupTypEtykiety;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider Validator;
    }
}
