namespace PRIDENO.WinFormApp
{
    partial class FrmCtrlSerial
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtCtrlSerial = new System.Windows.Forms.TextBox();
            this.btn确定 = new System.Windows.Forms.Button();
            this.sStrip = new System.Windows.Forms.StatusStrip();
            this.tstripLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.tstripLbl通讯状态 = new System.Windows.Forms.ToolStripStatusLabel();
            this.btn取消 = new System.Windows.Forms.Button();
            this.sStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "原控制器序列号：";
            // 
            // txtCtrlSerial
            // 
            this.txtCtrlSerial.Location = new System.Drawing.Point(117, 22);
            this.txtCtrlSerial.Name = "txtCtrlSerial";
            this.txtCtrlSerial.Size = new System.Drawing.Size(152, 21);
            this.txtCtrlSerial.TabIndex = 1;
            // 
            // btn确定
            // 
            this.btn确定.Location = new System.Drawing.Point(116, 49);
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
            this.sStrip.Location = new System.Drawing.Point(0, 89);
            this.sStrip.Name = "sStrip";
            this.sStrip.Size = new System.Drawing.Size(284, 22);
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
            this.btn取消.Location = new System.Drawing.Point(182, 49);
            this.btn取消.Name = "btn取消";
            this.btn取消.Size = new System.Drawing.Size(55, 23);
            this.btn取消.TabIndex = 4;
            this.btn取消.Text = "取消";
            this.btn取消.UseVisualStyleBackColor = true;
            this.btn取消.Click += new System.EventHandler(this.btn取消_Click);
            // 
            // FrmCtrlSerial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 111);
            this.Controls.Add(this.btn取消);
            this.Controls.Add(this.sStrip);
            this.Controls.Add(this.btn确定);
            this.Controls.Add(this.txtCtrlSerial);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "FrmCtrlSerial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请输入原控制器序列号";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCtrlSerial_FormClosing);
            this.Load += new System.EventHandler(this.FrmCtrlSerial_Load);
            this.sStrip.ResumeLayout(false);
            this.sStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCtrlSerial;
        private System.Windows.Forms.Button btn确定;
        private System.Windows.Forms.StatusStrip sStrip;
        private System.Windows.Forms.ToolStripStatusLabel tstripLbl通讯状态;
        private System.Windows.Forms.ToolStripStatusLabel tstripLbl;
        private System.Windows.Forms.Button btn取消;
    }
}
