namespace PRIDENO.WinFormApp
{
    partial class Frm_Main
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Main));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.通信方式CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rS232ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.参数设置SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.端口设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.其他设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.原电池序列号ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.原控制器序列号ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.电池当前循环数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.电池电压ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.控制器品牌ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.切换用户XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sPortRS232 = new System.IO.Ports.SerialPort(this.components);
            this.sStrip = new System.Windows.Forms.StatusStrip();
            this.tstripLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.tstripLbl硬件版本 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tstripLbl软件版本 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tstripLbl序列号 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tstripLbl通讯状态 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbtn实时监控 = new System.Windows.Forms.ToolStripButton();
            this.tsbtn参数配置 = new System.Windows.Forms.ToolStripButton();
            this.tsbtn退出 = new System.Windows.Forms.ToolStripButton();
            this.toolStripCtrl = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnSpeedLimit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label27 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl电池容量 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl剩余电量 = new System.Windows.Forms.Label();
            this.lbl当前档位 = new System.Windows.Forms.Label();
            this.lbl运行状态 = new System.Windows.Forms.Label();
            this.lbl放电电流 = new System.Windows.Forms.Label();
            this.lbl电池电压 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl时速 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btn写入参数 = new System.Windows.Forms.Button();
            this.btn读取参数 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.btn发送 = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.cmb电芯材质 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbP档解锁方式 = new System.Windows.Forms.ComboBox();
            this.cmb默认档位 = new System.Windows.Forms.ComboBox();
            this.cmb电机类型 = new System.Windows.Forms.ComboBox();
            this.cmb电池类型 = new System.Windows.Forms.ComboBox();
            this.cmb车型模式 = new System.Windows.Forms.ComboBox();
            this.txt电机极对 = new System.Windows.Forms.TextBox();
            this.txt电池容量 = new System.Windows.Forms.TextBox();
            this.txt速度校正 = new System.Windows.Forms.TextBox();
            this.txt中置速比2 = new System.Windows.Forms.TextBox();
            this.txt中置速比1 = new System.Windows.Forms.TextBox();
            this.txtSN = new System.Windows.Forms.TextBox();
            this.txt轮胎型号3 = new System.Windows.Forms.TextBox();
            this.txt轮胎型号2 = new System.Windows.Forms.TextBox();
            this.txt轮胎型号1 = new System.Windows.Forms.TextBox();
            this.txt电池串数 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblSN = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.skinEngine1 = new Sunisoft.IrisSkin.SkinEngine();
            this.menuStrip1.SuspendLayout();
            this.sStrip.SuspendLayout();
            this.toolStripCtrl.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.AutoSize = false;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.通信方式CToolStripMenuItem,
            this.参数设置SToolStripMenuItem,
            this.切换用户XToolStripMenuItem,
            this.关于AToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(863, 25);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 通信方式CToolStripMenuItem
            // 
            this.通信方式CToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rS232ToolStripMenuItem});
            this.通信方式CToolStripMenuItem.Name = "通信方式CToolStripMenuItem";
            this.通信方式CToolStripMenuItem.Size = new System.Drawing.Size(84, 21);
            this.通信方式CToolStripMenuItem.Text = "通信方式(&C)";
            // 
            // rS232ToolStripMenuItem
            // 
            this.rS232ToolStripMenuItem.Checked = true;
            this.rS232ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rS232ToolStripMenuItem.Name = "rS232ToolStripMenuItem";
            this.rS232ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.rS232ToolStripMenuItem.Text = "RS232";
            this.rS232ToolStripMenuItem.Click += new System.EventHandler(this.rS232ToolStripMenuItem_Click);
            // 
            // 参数设置SToolStripMenuItem
            // 
            this.参数设置SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.端口设置ToolStripMenuItem,
            this.其他设置ToolStripMenuItem});
            this.参数设置SToolStripMenuItem.Name = "参数设置SToolStripMenuItem";
            this.参数设置SToolStripMenuItem.Size = new System.Drawing.Size(83, 21);
            this.参数设置SToolStripMenuItem.Text = "参数设置(&S)";
            this.参数设置SToolStripMenuItem.Click += new System.EventHandler(this.参数设置SToolStripMenuItem_Click);
            // 
            // 端口设置ToolStripMenuItem
            // 
            this.端口设置ToolStripMenuItem.Name = "端口设置ToolStripMenuItem";
            this.端口设置ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.端口设置ToolStripMenuItem.Text = "端口设置";
            this.端口设置ToolStripMenuItem.Click += new System.EventHandler(this.端口设置ToolStripMenuItem_Click);
            // 
            // 其他设置ToolStripMenuItem
            // 
            this.其他设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.原电池序列号ToolStripMenuItem,
            this.原控制器序列号ToolStripMenuItem,
            this.电池当前循环数ToolStripMenuItem,
            this.电池电压ToolStripMenuItem,
            this.控制器品牌ToolStripMenuItem});
            this.其他设置ToolStripMenuItem.Name = "其他设置ToolStripMenuItem";
            this.其他设置ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.其他设置ToolStripMenuItem.Text = "其他设置";
            this.其他设置ToolStripMenuItem.Click += new System.EventHandler(this.其他设置ToolStripMenuItem_Click_1);
            // 
            // 原电池序列号ToolStripMenuItem
            // 
            this.原电池序列号ToolStripMenuItem.Name = "原电池序列号ToolStripMenuItem";
            this.原电池序列号ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.原电池序列号ToolStripMenuItem.Text = "原电池序列号";
            this.原电池序列号ToolStripMenuItem.Click += new System.EventHandler(this.原电池序列号ToolStripMenuItem_Click);
            // 
            // 原控制器序列号ToolStripMenuItem
            // 
            this.原控制器序列号ToolStripMenuItem.Name = "原控制器序列号ToolStripMenuItem";
            this.原控制器序列号ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.原控制器序列号ToolStripMenuItem.Text = "原控制器序列号";
            this.原控制器序列号ToolStripMenuItem.Click += new System.EventHandler(this.原控制器序列号ToolStripMenuItem_Click);
            // 
            // 电池当前循环数ToolStripMenuItem
            // 
            this.电池当前循环数ToolStripMenuItem.Name = "电池当前循环数ToolStripMenuItem";
            this.电池当前循环数ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.电池当前循环数ToolStripMenuItem.Text = "电池当前循环数";
            this.电池当前循环数ToolStripMenuItem.Click += new System.EventHandler(this.电池当前循环数ToolStripMenuItem_Click);
            // 
            // 电池电压ToolStripMenuItem
            // 
            this.电池电压ToolStripMenuItem.Name = "电池电压ToolStripMenuItem";
            this.电池电压ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.电池电压ToolStripMenuItem.Text = "电池电压校准";
            this.电池电压ToolStripMenuItem.Click += new System.EventHandler(this.电池电压ToolStripMenuItem_Click);
            // 
            // 控制器品牌ToolStripMenuItem
            // 
            this.控制器品牌ToolStripMenuItem.Name = "控制器品牌ToolStripMenuItem";
            this.控制器品牌ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.控制器品牌ToolStripMenuItem.Text = "控制器品牌";
            this.控制器品牌ToolStripMenuItem.Click += new System.EventHandler(this.控制器品牌ToolStripMenuItem_Click);
            // 
            // 切换用户XToolStripMenuItem
            // 
            this.切换用户XToolStripMenuItem.Name = "切换用户XToolStripMenuItem";
            this.切换用户XToolStripMenuItem.Size = new System.Drawing.Size(85, 21);
            this.切换用户XToolStripMenuItem.Text = "切换用户(&U)";
            this.切换用户XToolStripMenuItem.Visible = false;
            this.切换用户XToolStripMenuItem.Click += new System.EventHandler(this.切换用户XToolStripMenuItem_Click);
            // 
            // 关于AToolStripMenuItem
            // 
            this.关于AToolStripMenuItem.Name = "关于AToolStripMenuItem";
            this.关于AToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.关于AToolStripMenuItem.Text = "关于(&A)";
            this.关于AToolStripMenuItem.Click += new System.EventHandler(this.关于AToolStripMenuItem_Click);
            // 
            // sStrip
            // 
            this.sStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstripLbl,
            this.tstripLbl硬件版本,
            this.tstripLbl软件版本,
            this.tstripLbl序列号,
            this.tstripLbl通讯状态});
            this.sStrip.Location = new System.Drawing.Point(0, 589);
            this.sStrip.Name = "sStrip";
            this.sStrip.Size = new System.Drawing.Size(863, 22);
            this.sStrip.TabIndex = 13;
            this.sStrip.Text = "statusStrip1";
            // 
            // tstripLbl
            // 
            this.tstripLbl.Name = "tstripLbl";
            this.tstripLbl.Size = new System.Drawing.Size(80, 17);
            this.tstripLbl.Text = "串口连接状态";
            // 
            // tstripLbl硬件版本
            // 
            this.tstripLbl硬件版本.Name = "tstripLbl硬件版本";
            this.tstripLbl硬件版本.Size = new System.Drawing.Size(80, 17);
            this.tstripLbl硬件版本.Text = "硬件版本：无";
            // 
            // tstripLbl软件版本
            // 
            this.tstripLbl软件版本.Name = "tstripLbl软件版本";
            this.tstripLbl软件版本.Size = new System.Drawing.Size(80, 17);
            this.tstripLbl软件版本.Text = "软件版本：无";
            // 
            // tstripLbl序列号
            // 
            this.tstripLbl序列号.Name = "tstripLbl序列号";
            this.tstripLbl序列号.Size = new System.Drawing.Size(68, 17);
            this.tstripLbl序列号.Text = "序列号：无";
            // 
            // tstripLbl通讯状态
            // 
            this.tstripLbl通讯状态.Name = "tstripLbl通讯状态";
            this.tstripLbl通讯状态.Size = new System.Drawing.Size(56, 17);
            this.tstripLbl通讯状态.Text = "未连接！";
            this.tstripLbl通讯状态.Click += new System.EventHandler(this.tstripLbl通讯状态_Click);
            // 
            // tsbtn实时监控
            // 
            this.tsbtn实时监控.Image = ((System.Drawing.Image)(resources.GetObject("tsbtn实时监控.Image")));
            this.tsbtn实时监控.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn实时监控.Name = "tsbtn实时监控";
            this.tsbtn实时监控.Size = new System.Drawing.Size(60, 53);
            this.tsbtn实时监控.Text = "实时监控";
            this.tsbtn实时监控.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtn实时监控.Click += new System.EventHandler(this.tsbtnStart_Click);
            // 
            // tsbtn参数配置
            // 
            this.tsbtn参数配置.Image = ((System.Drawing.Image)(resources.GetObject("tsbtn参数配置.Image")));
            this.tsbtn参数配置.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn参数配置.Name = "tsbtn参数配置";
            this.tsbtn参数配置.Size = new System.Drawing.Size(60, 53);
            this.tsbtn参数配置.Text = "参数配置";
            this.tsbtn参数配置.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtn参数配置.Click += new System.EventHandler(this.tsbtnStop_Click);
            // 
            // tsbtn退出
            // 
            this.tsbtn退出.Image = ((System.Drawing.Image)(resources.GetObject("tsbtn退出.Image")));
            this.tsbtn退出.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn退出.Name = "tsbtn退出";
            this.tsbtn退出.Size = new System.Drawing.Size(60, 53);
            this.tsbtn退出.Text = "退出系统";
            this.tsbtn退出.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtn退出.Click += new System.EventHandler(this.tsbtn退出_Click);
            // 
            // toolStripCtrl
            // 
            this.toolStripCtrl.AutoSize = false;
            this.toolStripCtrl.BackColor = System.Drawing.Color.Transparent;
            this.toolStripCtrl.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripCtrl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtn实时监控,
            this.toolStripSeparator1,
            this.tsbtn参数配置,
            this.toolStripSeparator2,
            this.tsbtnSpeedLimit,
            this.toolStripSeparator4,
            this.tsbtn退出,
            this.toolStripSeparator3});
            this.toolStripCtrl.Location = new System.Drawing.Point(0, 25);
            this.toolStripCtrl.Name = "toolStripCtrl";
            this.toolStripCtrl.Size = new System.Drawing.Size(863, 56);
            this.toolStripCtrl.TabIndex = 14;
            this.toolStripCtrl.Text = "toolStrip1";
            this.toolStripCtrl.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 56);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 56);
            // 
            // tsbtnSpeedLimit
            // 
            this.tsbtnSpeedLimit.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSpeedLimit.Image")));
            this.tsbtnSpeedLimit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSpeedLimit.Name = "tsbtnSpeedLimit";
            this.tsbtnSpeedLimit.Size = new System.Drawing.Size(60, 53);
            this.tsbtnSpeedLimit.Text = "一键限速";
            this.tsbtnSpeedLimit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnSpeedLimit.Click += new System.EventHandler(this.tsbtnSpeedLimit_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 56);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 56);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 84);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(851, 490);
            this.tabControl1.TabIndex = 19;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.tabPage1.Controls.Add(this.label27);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.lbl电池容量);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.lbl剩余电量);
            this.tabPage1.Controls.Add(this.lbl当前档位);
            this.tabPage1.Controls.Add(this.lbl运行状态);
            this.tabPage1.Controls.Add(this.lbl放电电流);
            this.tabPage1.Controls.Add(this.lbl电池电压);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.lbl时速);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(843, 464);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "实时监控";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(207, 322);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(114, 20);
            this.label27.TabIndex = 0;
            this.label27.Text = "电池容量：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(455, 322);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 20);
            this.label4.TabIndex = 0;
            this.label4.Text = "剩余电量：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(455, 274);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "运行状态：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(207, 274);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(114, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "当前档位：";
            // 
            // lbl电池容量
            // 
            this.lbl电池容量.AutoSize = true;
            this.lbl电池容量.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl电池容量.ForeColor = System.Drawing.Color.Black;
            this.lbl电池容量.Location = new System.Drawing.Point(316, 322);
            this.lbl电池容量.Name = "lbl电池容量";
            this.lbl电池容量.Size = new System.Drawing.Size(42, 20);
            this.lbl电池容量.TabIndex = 0;
            this.lbl电池容量.Text = "0Ah";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(455, 223);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "实时电流：";
            // 
            // lbl剩余电量
            // 
            this.lbl剩余电量.AutoSize = true;
            this.lbl剩余电量.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl剩余电量.ForeColor = System.Drawing.Color.Black;
            this.lbl剩余电量.Location = new System.Drawing.Point(564, 322);
            this.lbl剩余电量.Name = "lbl剩余电量";
            this.lbl剩余电量.Size = new System.Drawing.Size(53, 20);
            this.lbl剩余电量.TabIndex = 0;
            this.lbl剩余电量.Text = "0.0%";
            // 
            // lbl当前档位
            // 
            this.lbl当前档位.AutoSize = true;
            this.lbl当前档位.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl当前档位.ForeColor = System.Drawing.Color.Black;
            this.lbl当前档位.Location = new System.Drawing.Point(319, 274);
            this.lbl当前档位.Name = "lbl当前档位";
            this.lbl当前档位.Size = new System.Drawing.Size(105, 20);
            this.lbl当前档位.TabIndex = 0;
            this.lbl当前档位.Text = "ECU未连接";
            // 
            // lbl运行状态
            // 
            this.lbl运行状态.AutoSize = true;
            this.lbl运行状态.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl运行状态.ForeColor = System.Drawing.Color.Black;
            this.lbl运行状态.Location = new System.Drawing.Point(567, 274);
            this.lbl运行状态.Name = "lbl运行状态";
            this.lbl运行状态.Size = new System.Drawing.Size(105, 20);
            this.lbl运行状态.TabIndex = 0;
            this.lbl运行状态.Text = "ECU未连接";
            // 
            // lbl放电电流
            // 
            this.lbl放电电流.AutoSize = true;
            this.lbl放电电流.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl放电电流.ForeColor = System.Drawing.Color.Black;
            this.lbl放电电流.Location = new System.Drawing.Point(566, 223);
            this.lbl放电电流.Name = "lbl放电电流";
            this.lbl放电电流.Size = new System.Drawing.Size(31, 20);
            this.lbl放电电流.TabIndex = 0;
            this.lbl放电电流.Text = "0A";
            // 
            // lbl电池电压
            // 
            this.lbl电池电压.AutoSize = true;
            this.lbl电池电压.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl电池电压.ForeColor = System.Drawing.Color.Black;
            this.lbl电池电压.Location = new System.Drawing.Point(320, 223);
            this.lbl电池电压.Name = "lbl电池电压";
            this.lbl电池电压.Size = new System.Drawing.Size(31, 20);
            this.lbl电池电压.TabIndex = 0;
            this.lbl电池电压.Text = "0V";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(207, 223);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "电池电压：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(518, 111);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 48);
            this.label2.TabIndex = 0;
            this.label2.Text = "KM/H";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // lbl时速
            // 
            this.lbl时速.AutoSize = true;
            this.lbl时速.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl时速.ForeColor = System.Drawing.Color.Black;
            this.lbl时速.Location = new System.Drawing.Point(228, 75);
            this.lbl时速.Name = "lbl时速";
            this.lbl时速.Size = new System.Drawing.Size(287, 97);
            this.lbl时速.TabIndex = 0;
            this.lbl时速.Text = "  0.0";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.btn写入参数);
            this.tabPage2.Controls.Add(this.btn读取参数);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(843, 464);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "参数配置";
            // 
            // btn写入参数
            // 
            this.btn写入参数.Location = new System.Drawing.Point(400, 412);
            this.btn写入参数.Name = "btn写入参数";
            this.btn写入参数.Size = new System.Drawing.Size(91, 33);
            this.btn写入参数.TabIndex = 18;
            this.btn写入参数.Text = "写入参数";
            this.btn写入参数.UseVisualStyleBackColor = true;
            this.btn写入参数.Click += new System.EventHandler(this.btn写入参数_Click);
            // 
            // btn读取参数
            // 
            this.btn读取参数.Location = new System.Drawing.Point(292, 412);
            this.btn读取参数.Name = "btn读取参数";
            this.btn读取参数.Size = new System.Drawing.Size(91, 33);
            this.btn读取参数.TabIndex = 17;
            this.btn读取参数.Text = "读取参数";
            this.btn读取参数.UseVisualStyleBackColor = true;
            this.btn读取参数.Click += new System.EventHandler(this.btn读取参数_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.btn发送);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.cmb电芯材质);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.cmbP档解锁方式);
            this.groupBox1.Controls.Add(this.cmb默认档位);
            this.groupBox1.Controls.Add(this.cmb电机类型);
            this.groupBox1.Controls.Add(this.cmb电池类型);
            this.groupBox1.Controls.Add(this.cmb车型模式);
            this.groupBox1.Controls.Add(this.txt电机极对);
            this.groupBox1.Controls.Add(this.txt电池容量);
            this.groupBox1.Controls.Add(this.txt速度校正);
            this.groupBox1.Controls.Add(this.txt中置速比2);
            this.groupBox1.Controls.Add(this.txt中置速比1);
            this.groupBox1.Controls.Add(this.txtSN);
            this.groupBox1.Controls.Add(this.txt轮胎型号3);
            this.groupBox1.Controls.Add(this.txt轮胎型号2);
            this.groupBox1.Controls.Add(this.txt轮胎型号1);
            this.groupBox1.Controls.Add(this.txt电池串数);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.lblSN);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Location = new System.Drawing.Point(2, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(834, 390);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "常用参数";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(48, 347);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(333, 14);
            this.label22.TabIndex = 0;
            this.label22.Text = "那么实际速度÷仪表速度=0.96，只需填写96即可\r\n";
            // 
            // btn发送
            // 
            this.btn发送.Location = new System.Drawing.Point(677, 232);
            this.btn发送.Name = "btn发送";
            this.btn发送.Size = new System.Drawing.Size(66, 23);
            this.btn发送.TabIndex = 16;
            this.btn发送.Text = "发送";
            this.btn发送.UseVisualStyleBackColor = true;
            this.btn发送.Click += new System.EventHandler(this.btn发送_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new System.Drawing.Point(47, 318);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(527, 14);
            this.label21.TabIndex = 0;
            this.label21.Text = "仪表速度校正是用于修正仪表显示速度不准的问题，例如仪表显示100，实际96\r\n";
            // 
            // cmb电芯材质
            // 
            this.cmb电芯材质.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb电芯材质.FormattingEnabled = true;
            this.cmb电芯材质.Items.AddRange(new object[] {
            "三元",
            "铁锂"});
            this.cmb电芯材质.Location = new System.Drawing.Point(608, 41);
            this.cmb电芯材质.Name = "cmb电芯材质";
            this.cmb电芯材质.Size = new System.Drawing.Size(99, 24);
            this.cmb电芯材质.TabIndex = 3;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(18, 294);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(369, 14);
            this.label20.TabIndex = 0;
            this.label20.Text = "注：中置速比仅中置电机需要填写,轮毂电机请填写1:1";
            // 
            // cmbP档解锁方式
            // 
            this.cmbP档解锁方式.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbP档解锁方式.FormattingEnabled = true;
            this.cmbP档解锁方式.Items.AddRange(new object[] {
            "按P档解除",
            "刹车+P档解除",
            "关闭P档功能",
            "Okgo模式"});
            this.cmbP档解锁方式.Location = new System.Drawing.Point(178, 232);
            this.cmbP档解锁方式.Name = "cmbP档解锁方式";
            this.cmbP档解锁方式.Size = new System.Drawing.Size(209, 24);
            this.cmbP档解锁方式.TabIndex = 15;
            // 
            // cmb默认档位
            // 
            this.cmb默认档位.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb默认档位.FormattingEnabled = true;
            this.cmb默认档位.Items.AddRange(new object[] {
            "低速",
            "中速",
            "高速"});
            this.cmb默认档位.Location = new System.Drawing.Point(608, 183);
            this.cmb默认档位.Name = "cmb默认档位";
            this.cmb默认档位.Size = new System.Drawing.Size(99, 24);
            this.cmb默认档位.TabIndex = 14;
            // 
            // cmb电机类型
            // 
            this.cmb电机类型.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb电机类型.FormattingEnabled = true;
            this.cmb电机类型.Items.AddRange(new object[] {
            "轮毂电机",
            "中置电机"});
            this.cmb电机类型.Location = new System.Drawing.Point(394, 183);
            this.cmb电机类型.Name = "cmb电机类型";
            this.cmb电机类型.Size = new System.Drawing.Size(99, 24);
            this.cmb电机类型.TabIndex = 13;
            this.cmb电机类型.SelectedIndexChanged += new System.EventHandler(this.cmb电机类型_SelectedIndexChanged);
            // 
            // cmb电池类型
            // 
            this.cmb电池类型.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb电池类型.FormattingEnabled = true;
            this.cmb电池类型.Items.AddRange(new object[] {
            "原厂电池",
            "第三方电池"});
            this.cmb电池类型.Location = new System.Drawing.Point(393, 41);
            this.cmb电池类型.Name = "cmb电池类型";
            this.cmb电池类型.Size = new System.Drawing.Size(99, 24);
            this.cmb电池类型.TabIndex = 2;
            this.cmb电池类型.SelectedIndexChanged += new System.EventHandler(this.cmb电池类型_SelectedIndexChanged);
            // 
            // cmb车型模式
            // 
            this.cmb车型模式.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb车型模式.FormattingEnabled = true;
            this.cmb车型模式.Items.AddRange(new object[] {
            "N1",
            "N1S",
            "M1/U1/US",
            "M+/MS",
            "U+",
            "U1D",
            "M2",
            "M2S"});
            this.cmb车型模式.Location = new System.Drawing.Point(181, 43);
            this.cmb车型模式.Name = "cmb车型模式";
            this.cmb车型模式.Size = new System.Drawing.Size(99, 24);
            this.cmb车型模式.TabIndex = 1;
            this.cmb车型模式.SelectedIndexChanged += new System.EventHandler(this.cmb车型模式_SelectedIndexChanged);
            // 
            // txt电机极对
            // 
            this.txt电机极对.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt电机极对.Location = new System.Drawing.Point(608, 87);
            this.txt电机极对.Name = "txt电机极对";
            this.txt电机极对.Size = new System.Drawing.Size(100, 26);
            this.txt电机极对.TabIndex = 6;
            this.txt电机极对.Text = "4";
            this.txt电机极对.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt电机极对.TextChanged += new System.EventHandler(this.txt电机极对_TextChanged);
            this.txt电机极对.Leave += new System.EventHandler(this.txt电机极对_Leave);
            // 
            // txt电池容量
            // 
            this.txt电池容量.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt电池容量.Location = new System.Drawing.Point(393, 87);
            this.txt电池容量.Name = "txt电池容量";
            this.txt电池容量.Size = new System.Drawing.Size(100, 26);
            this.txt电池容量.TabIndex = 5;
            this.txt电池容量.Text = "100";
            this.txt电池容量.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt电池容量.TextChanged += new System.EventHandler(this.txt电池容量_TextChanged);
            this.txt电池容量.Leave += new System.EventHandler(this.txt电池容量_Leave);
            // 
            // txt速度校正
            // 
            this.txt速度校正.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt速度校正.Location = new System.Drawing.Point(180, 183);
            this.txt速度校正.Name = "txt速度校正";
            this.txt速度校正.Size = new System.Drawing.Size(100, 26);
            this.txt速度校正.TabIndex = 12;
            this.txt速度校正.Text = "90";
            this.txt速度校正.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt速度校正.TextChanged += new System.EventHandler(this.txt速度校正_TextChanged);
            this.txt速度校正.Leave += new System.EventHandler(this.txt速度校正_Leave);
            // 
            // txt中置速比2
            // 
            this.txt中置速比2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt中置速比2.Location = new System.Drawing.Point(668, 135);
            this.txt中置速比2.Name = "txt中置速比2";
            this.txt中置速比2.Size = new System.Drawing.Size(40, 26);
            this.txt中置速比2.TabIndex = 11;
            this.txt中置速比2.Text = "1";
            this.txt中置速比2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt中置速比2.TextChanged += new System.EventHandler(this.txt中置速比2_TextChanged);
            this.txt中置速比2.Leave += new System.EventHandler(this.txt中置速比2_Leave);
            // 
            // txt中置速比1
            // 
            this.txt中置速比1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt中置速比1.Location = new System.Drawing.Point(608, 135);
            this.txt中置速比1.Name = "txt中置速比1";
            this.txt中置速比1.ReadOnly = true;
            this.txt中置速比1.Size = new System.Drawing.Size(44, 26);
            this.txt中置速比1.TabIndex = 10;
            this.txt中置速比1.Text = "1";
            this.txt中置速比1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSN
            // 
            this.txtSN.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSN.Location = new System.Drawing.Point(461, 230);
            this.txtSN.Name = "txtSN";
            this.txtSN.Size = new System.Drawing.Size(209, 26);
            this.txtSN.TabIndex = 15;
            this.txtSN.TextChanged += new System.EventHandler(this.txtSN_TextChanged);
            this.txtSN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSN_KeyDown);
            this.txtSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSN_KeyPress);
            // 
            // txt轮胎型号3
            // 
            this.txt轮胎型号3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt轮胎型号3.Location = new System.Drawing.Point(393, 135);
            this.txt轮胎型号3.Name = "txt轮胎型号3";
            this.txt轮胎型号3.Size = new System.Drawing.Size(100, 26);
            this.txt轮胎型号3.TabIndex = 9;
            this.txt轮胎型号3.Text = "12";
            this.txt轮胎型号3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt轮胎型号3.TextChanged += new System.EventHandler(this.txt轮胎型号3_TextChanged);
            this.txt轮胎型号3.Leave += new System.EventHandler(this.txt轮胎型号3_Leave);
            // 
            // txt轮胎型号2
            // 
            this.txt轮胎型号2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt轮胎型号2.Location = new System.Drawing.Point(287, 135);
            this.txt轮胎型号2.Name = "txt轮胎型号2";
            this.txt轮胎型号2.Size = new System.Drawing.Size(100, 26);
            this.txt轮胎型号2.TabIndex = 8;
            this.txt轮胎型号2.Text = "70";
            this.txt轮胎型号2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt轮胎型号2.TextChanged += new System.EventHandler(this.txt轮胎型号2_TextChanged);
            this.txt轮胎型号2.Leave += new System.EventHandler(this.txt轮胎型号2_Leave);
            // 
            // txt轮胎型号1
            // 
            this.txt轮胎型号1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt轮胎型号1.Location = new System.Drawing.Point(181, 135);
            this.txt轮胎型号1.Name = "txt轮胎型号1";
            this.txt轮胎型号1.Size = new System.Drawing.Size(100, 26);
            this.txt轮胎型号1.TabIndex = 7;
            this.txt轮胎型号1.Text = "120";
            this.txt轮胎型号1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt轮胎型号1.TextChanged += new System.EventHandler(this.txt轮胎型号1_TextChanged);
            this.txt轮胎型号1.Leave += new System.EventHandler(this.txt轮胎型号1_Leave);
            // 
            // txt电池串数
            // 
            this.txt电池串数.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt电池串数.Location = new System.Drawing.Point(181, 87);
            this.txt电池串数.MaxLength = 2;
            this.txt电池串数.Name = "txt电池串数";
            this.txt电池串数.Size = new System.Drawing.Size(100, 26);
            this.txt电池串数.TabIndex = 4;
            this.txt电池串数.Text = "20";
            this.txt电池串数.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt电池串数.TextChanged += new System.EventHandler(this.txt电池串数_TextChanged);
            this.txt电池串数.Leave += new System.EventHandler(this.txt电池串数_Leave);
            this.txt电池串数.MouseLeave += new System.EventHandler(this.txt电池串数_MouseLeave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(295, 91);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(85, 19);
            this.label15.TabIndex = 1;
            this.label15.Text = "电池容量";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(510, 44);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(85, 19);
            this.label13.TabIndex = 1;
            this.label13.Text = "电芯材质";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(82, 43);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(85, 19);
            this.label11.TabIndex = 1;
            this.label11.Text = "车型模式";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(295, 43);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(85, 19);
            this.label12.TabIndex = 1;
            this.label12.Text = "电池类型";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(82, 91);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(85, 19);
            this.label14.TabIndex = 1;
            this.label14.Text = "电池串数";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(651, 138);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(19, 19);
            this.label19.TabIndex = 1;
            this.label19.Text = ":";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(510, 139);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(85, 19);
            this.label18.TabIndex = 1;
            this.label18.Text = "中置速比";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(510, 91);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(85, 19);
            this.label16.TabIndex = 1;
            this.label16.Text = "电机极对";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(53, 233);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(114, 19);
            this.label8.TabIndex = 1;
            this.label8.Text = "P档解锁方式";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(512, 188);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(85, 19);
            this.label7.TabIndex = 1;
            this.label7.Text = "默认档位";
            // 
            // lblSN
            // 
            this.lblSN.AutoSize = true;
            this.lblSN.BackColor = System.Drawing.Color.Transparent;
            this.lblSN.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSN.Location = new System.Drawing.Point(407, 233);
            this.lblSN.Name = "lblSN";
            this.lblSN.Size = new System.Drawing.Size(48, 19);
            this.lblSN.TabIndex = 1;
            this.lblSN.Text = "SN号";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.Location = new System.Drawing.Point(295, 188);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(85, 19);
            this.label24.TabIndex = 1;
            this.label24.Text = "电机类型";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.Location = new System.Drawing.Point(82, 188);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(85, 19);
            this.label23.TabIndex = 1;
            this.label23.Text = "速度校正";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(82, 140);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(85, 19);
            this.label17.TabIndex = 1;
            this.label17.Text = "轮胎型号";
            // 
            // skinEngine1
            // 
            this.skinEngine1.__DrawButtonFocusRectangle = true;
            this.skinEngine1.DisabledButtonTextColor = System.Drawing.Color.Gray;
            this.skinEngine1.DisabledMenuFontColor = System.Drawing.SystemColors.GrayText;
            this.skinEngine1.InactiveCaptionColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.skinEngine1.SerialNumber = "";
            this.skinEngine1.SkinFile = null;
            // 
            // Frm_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(863, 611);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStripCtrl);
            this.Controls.Add(this.sStrip);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Frm_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SPEED DRIVER V2.1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_Main_FormClosing);
            this.Load += new System.EventHandler(this.Frm_Main_Load);
            this.SizeChanged += new System.EventHandler(this.Frm_Main_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.sStrip.ResumeLayout(false);
            this.sStrip.PerformLayout();
            this.toolStripCtrl.ResumeLayout(false);
            this.toolStripCtrl.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 通信方式CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 参数设置SToolStripMenuItem;
        public System.IO.Ports.SerialPort sPortRS232;
        private System.Windows.Forms.ToolStripMenuItem 端口设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rS232ToolStripMenuItem;
        private System.Windows.Forms.StatusStrip sStrip;
        private System.Windows.Forms.ToolStripStatusLabel tstripLbl;
        private System.Windows.Forms.ToolStripMenuItem 关于AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 其他设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbtn实时监控;
        private System.Windows.Forms.ToolStripButton tsbtn参数配置;
        private System.Windows.Forms.ToolStripButton tsbtn退出;
        private System.Windows.Forms.ToolStrip toolStripCtrl;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolStripMenuItem 切换用户XToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl时速;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl剩余电量;
        private System.Windows.Forms.Label lbl当前档位;
        private System.Windows.Forms.Label lbl放电电流;
        private System.Windows.Forms.Label lbl电池电压;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txt电池串数;
        private System.Windows.Forms.TextBox txt电机极对;
        private System.Windows.Forms.TextBox txt电池容量;
        private System.Windows.Forms.TextBox txt速度校正;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txt中置速比2;
        private System.Windows.Forms.TextBox txt中置速比1;
        private System.Windows.Forms.TextBox txt轮胎型号3;
        private System.Windows.Forms.TextBox txt轮胎型号2;
        private System.Windows.Forms.TextBox txt轮胎型号1;
        private System.Windows.Forms.ComboBox cmb电芯材质;
        private System.Windows.Forms.ComboBox cmb电池类型;
        private System.Windows.Forms.ComboBox cmb车型模式;
        private System.Windows.Forms.Button btn写入参数;
        private System.Windows.Forms.Button btn读取参数;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl运行状态;
        private System.Windows.Forms.TextBox txtSN;
        private System.Windows.Forms.Label lblSN;
        private System.Windows.Forms.ComboBox cmb电机类型;
        private System.Windows.Forms.ToolStripStatusLabel tstripLbl通讯状态;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lbl电池容量;
        private System.Windows.Forms.ToolStripStatusLabel tstripLbl硬件版本;
        private System.Windows.Forms.ToolStripStatusLabel tstripLbl软件版本;
        private System.Windows.Forms.ToolStripStatusLabel tstripLbl序列号;
        private System.Windows.Forms.ComboBox cmbP档解锁方式;
        private System.Windows.Forms.ComboBox cmb默认档位;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn发送;
        private System.Windows.Forms.ToolStripMenuItem 原电池序列号ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 原控制器序列号ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 电池当前循环数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 电池电压ToolStripMenuItem;
        private Sunisoft.IrisSkin.SkinEngine skinEngine1;
        private System.Windows.Forms.ToolStripMenuItem 控制器品牌ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbtnSpeedLimit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
