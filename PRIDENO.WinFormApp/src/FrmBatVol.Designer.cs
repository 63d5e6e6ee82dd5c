namespace PRIDENO.WinFormApp
{
    partial class FrmBatVol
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBatVol));
            this.label1 = new System.Windows.Forms.Label();
            this.lblVol = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnReduce = new System.Windows.Forms.Button();
            this.btn确定 = new System.Windows.Forms.Button();
            this.sStrip = new System.Windows.Forms.StatusStrip();
            this.tstripLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.tstripLbl通讯状态 = new System.Windows.Forms.ToolStripStatusLabel();
            this.sStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "实时电压：";
            // 
            // lblVol
            // 
            this.lblVol.AutoSize = true;
            this.lblVol.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVol.Location = new System.Drawing.Point(102, 24);
            this.lblVol.Name = "lblVol";
            this.lblVol.Size = new System.Drawing.Size(75, 24);
            this.lblVol.TabIndex = 1;
            this.lblVol.Text = "00.0V";
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.Location = new System.Drawing.Point(199, 10);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(28, 28);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "+";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnReduce
            // 
            this.btnReduce.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReduce.Location = new System.Drawing.Point(199, 36);
            this.btnReduce.Name = "btnReduce";
            this.btnReduce.Size = new System.Drawing.Size(28, 28);
            this.btnReduce.TabIndex = 2;
            this.btnReduce.Text = "-";
            this.btnReduce.UseVisualStyleBackColor = true;
            this.btnReduce.Click += new System.EventHandler(this.btnReduce_Click);
            // 
            // btn确定
            // 
            this.btn确定.Location = new System.Drawing.Point(102, 66);
            this.btn确定.Name = "btn确定";
            this.btn确定.Size = new System.Drawing.Size(75, 23);
            this.btn确定.TabIndex = 3;
            this.btn确定.Text = "确定";
            this.btn确定.UseVisualStyleBackColor = true;
            this.btn确定.Click += new System.EventHandler(this.btn确定_Click);
            // 
            // sStrip
            // 
            this.sStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstripLbl,
            this.tstripLbl通讯状态});
            this.sStrip.Location = new System.Drawing.Point(0, 97);
            this.sStrip.Name = "sStrip";
            this.sStrip.Size = new System.Drawing.Size(281, 22);
            this.sStrip.TabIndex = 4;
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
            // FrmBatVol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 119);
            this.Controls.Add(this.sStrip);
            this.Controls.Add(this.btn确定);
            this.Controls.Add(this.btnReduce);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblVol);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmBatVol";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "电池电压校准";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBatVol_FormClosing);
            this.Load += new System.EventHandler(this.FrmBatVol_Load);
            this.sStrip.ResumeLayout(false);
            this.sStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblVol;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnReduce;
        private System.Windows.Forms.Button btn确定;
        private System.Windows.Forms.StatusStrip sStrip;
        private System.Windows.Forms.ToolStripStatusLabel tstripLbl;
        private System.Windows.Forms.ToolStripStatusLabel tstripLbl通讯状态;
    }
}
