namespace PRIDENO.WinFormApp
{
    partial class FrmBrand
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBrand));
            this.btn确定 = new System.Windows.Forms.Button();
            this.sStrip = new System.Windows.Forms.StatusStrip();
            this.tstripLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.tstripLbl通讯状态 = new System.Windows.Forms.ToolStripStatusLabel();
            this.btn取消 = new System.Windows.Forms.Button();
            this.cmbBrand = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.sStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn确定
            // 
            this.btn确定.Location = new System.Drawing.Point(138, 65);
            this.btn确定.Name = "btn确定";
            this.btn确定.Size = new System.Drawing.Size(61, 23);
            this.btn确定.TabIndex = 2;
            this.btn确定.Text = "写入";
            this.btn确定.UseVisualStyleBackColor = true;
            this.btn确定.Click += new System.EventHandler(this.btn确定_Click);
            // 
            // sStrip
            // 
            this.sStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstripLbl,
            this.tstripLbl通讯状态});
            this.sStrip.Location = new System.Drawing.Point(0, 98);
            this.sStrip.Name = "sStrip";
            this.sStrip.Size = new System.Drawing.Size(385, 22);
            this.sStrip.TabIndex = 3;
            this.sStrip.Text = "statusStrip1";
            // 
            // tstripLbl
            // 
            this.tstripLbl.Name = "tstripLbl";
            this.tstripLbl.Size = new System.Drawing.Size(0, 17);
            // 
            // tstripLbl通讯状态
            // 
            this.tstripLbl通讯状态.Name = "tstripLbl通讯状态";
            this.tstripLbl通讯状态.Size = new System.Drawing.Size(0, 17);
            // 
            // btn取消
            // 
            this.btn取消.Location = new System.Drawing.Point(204, 65);
            this.btn取消.Name = "btn取消";
            this.btn取消.Size = new System.Drawing.Size(55, 23);
            this.btn取消.TabIndex = 4;
            this.btn取消.Text = "取消";
            this.btn取消.UseVisualStyleBackColor = true;
            this.btn取消.Click += new System.EventHandler(this.btn取消_Click);
            // 
            // cmbBrand
            // 
            this.cmbBrand.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbBrand.FormattingEnabled = true;
            this.cmbBrand.Items.AddRange(new object[] {
            "TORNERIA/华拓公开版",
            "迅航定制版",
            "青岳",
            "其他"});
            this.cmbBrand.Location = new System.Drawing.Point(123, 19);
            this.cmbBrand.Name = "cmbBrand";
            this.cmbBrand.Size = new System.Drawing.Size(174, 24);
            this.cmbBrand.TabIndex = 20;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(40, 27);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 14);
            this.label9.TabIndex = 19;
            this.label9.Text = "控制器品牌";
            // 
            // FrmBrand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 120);
            this.Controls.Add(this.cmbBrand);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btn取消);
            this.Controls.Add(this.sStrip);
            this.Controls.Add(this.btn确定);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmBrand";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "控制器品牌";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBrand_FormClosing);
            this.Load += new System.EventHandler(this.FrmBrand_Load);
            this.sStrip.ResumeLayout(false);
            this.sStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn确定;
        private System.Windows.Forms.StatusStrip sStrip;
        private System.Windows.Forms.ToolStripStatusLabel tstripLbl通讯状态;
        private System.Windows.Forms.ToolStripStatusLabel tstripLbl;
        private System.Windows.Forms.Button btn取消;
        private System.Windows.Forms.ComboBox cmbBrand;
        private System.Windows.Forms.Label label9;
    }
}
