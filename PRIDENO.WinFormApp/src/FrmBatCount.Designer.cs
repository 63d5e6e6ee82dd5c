namespace PRIDENO.WinFormApp
{
    partial class FrmBatCount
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBatCount));
            this.txtBatCount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.sStrip = new System.Windows.Forms.StatusStrip();
            this.tstripLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.tstripLbl通讯状态 = new System.Windows.Forms.ToolStripStatusLabel();
            this.btn取消 = new System.Windows.Forms.Button();
            this.btn确定 = new System.Windows.Forms.Button();
            this.sStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtBatCount
            // 
            this.txtBatCount.Location = new System.Drawing.Point(96, 22);
            this.txtBatCount.Name = "txtBatCount";
            this.txtBatCount.Size = new System.Drawing.Size(152, 21);
            this.txtBatCount.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "电池循环数：";
            // 
            // sStrip
            // 
            this.sStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstripLbl,
            this.tstripLbl通讯状态});
            this.sStrip.Location = new System.Drawing.Point(0, 84);
            this.sStrip.Name = "sStrip";
            this.sStrip.Size = new System.Drawing.Size(284, 22);
            this.sStrip.TabIndex = 7;
            this.sStrip.Text = "statusStrip1";
            // 
            // tstripLbl
            // 
            this.tstripLbl.Name = "tstripLbl";
            this.tstripLbl.Size = new System.Drawing.Size(22, 17);
            this.tstripLbl.Text = "44";
            // 
            // tstripLbl通讯状态
            // 
            this.tstripLbl通讯状态.Name = "tstripLbl通讯状态";
            this.tstripLbl通讯状态.Size = new System.Drawing.Size(22, 17);
            this.tstripLbl通讯状态.Text = "33";
            // 
            // btn取消
            // 
            this.btn取消.Location = new System.Drawing.Point(162, 49);
            this.btn取消.Name = "btn取消";
            this.btn取消.Size = new System.Drawing.Size(64, 23);
            this.btn取消.TabIndex = 10;
            this.btn取消.Text = "取消";
            this.btn取消.UseVisualStyleBackColor = true;
            this.btn取消.Click += new System.EventHandler(this.btn取消_Click);
            // 
            // btn确定
            // 
            this.btn确定.Location = new System.Drawing.Point(101, 49);
            this.btn确定.Name = "btn确定";
            this.btn确定.Size = new System.Drawing.Size(61, 23);
            this.btn确定.TabIndex = 9;
            this.btn确定.Text = "写入";
            this.btn确定.UseVisualStyleBackColor = true;
            this.btn确定.Click += new System.EventHandler(this.btn确定_Click);
            // 
            // FrmBatCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 106);
            this.Controls.Add(this.btn取消);
            this.Controls.Add(this.btn确定);
            this.Controls.Add(this.sStrip);
            this.Controls.Add(this.txtBatCount);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmBatCount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请输入电池循环数";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBatCount_FormClosing);
            this.Load += new System.EventHandler(this.FrmBatCount_Load);
            this.sStrip.ResumeLayout(false);
            this.sStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtBatCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.StatusStrip sStrip;
        private System.Windows.Forms.ToolStripStatusLabel tstripLbl;
        private System.Windows.Forms.ToolStripStatusLabel tstripLbl通讯状态;
        private System.Windows.Forms.Button btn取消;
        private System.Windows.Forms.Button btn确定;
    }
}
