namespace MiniMusicPlayer
{
    partial class MiniMusicPlayer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiniMusicPlayer));
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnFavorite = new System.Windows.Forms.Button();
            this.btnList = new System.Windows.Forms.Button();
            this.picBoxConver = new System.Windows.Forms.PictureBox();
            this.MynotifyIconcontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.显示主窗口DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.隐藏主窗口HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.播放模式MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.单曲循环ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部循环ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.顺序播放ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.随机播放RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.播放控制KToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.播放PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.暂停SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上一曲UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下一曲NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.换肤VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.默认DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.木质WToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.天空TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.纹理LToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.宇宙EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.梦幻BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.抽象AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.定时关机SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取消定时关机QToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关机时间toolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblMusicName = new System.Windows.Forms.Label();
            this.lblcurrenttime = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.MynotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.userControl11 = new UCCurrentTime.UserControl1();
            this.axWMusicPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxConver)).BeginInit();
            this.MynotifyIconcontextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWMusicPlayer)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPlay
            // 
            this.btnPlay.BackColor = System.Drawing.Color.Transparent;
            this.btnPlay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPlay.BackgroundImage")));
            this.btnPlay.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnPlay.FlatAppearance.BorderSize = 0;
            this.btnPlay.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnPlay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPlay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlay.Location = new System.Drawing.Point(115, 76);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(28, 26);
            this.btnPlay.TabIndex = 0;
            this.toolTip1.SetToolTip(this.btnPlay, "播放");
            this.btnPlay.UseVisualStyleBackColor = false;
            this.btnPlay.MouseLeave += new System.EventHandler(this.btnPlay_MouseLeave);
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            this.btnPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPlay_MouseDown);
            this.btnPlay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPlay_MouseUp);
            this.btnPlay.MouseEnter += new System.EventHandler(this.btnPlay_MouseEnter);
            // 
            // btnPreview
            // 
            this.btnPreview.BackColor = System.Drawing.Color.Transparent;
            this.btnPreview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPreview.BackgroundImage")));
            this.btnPreview.FlatAppearance.BorderSize = 0;
            this.btnPreview.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnPreview.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPreview.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreview.Location = new System.Drawing.Point(150, 76);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(28, 26);
            this.btnPreview.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btnPreview, "上一曲");
            this.btnPreview.UseVisualStyleBackColor = false;
            this.btnPreview.MouseLeave += new System.EventHandler(this.btnPreview_MouseLeave);
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            this.btnPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPreview_MouseDown);
            this.btnPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPreview_MouseUp);
            this.btnPreview.MouseEnter += new System.EventHandler(this.btnPreview_MouseEnter);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNext.BackgroundImage")));
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Location = new System.Drawing.Point(185, 76);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(28, 26);
            this.btnNext.TabIndex = 2;
            this.toolTip1.SetToolTip(this.btnNext, "下一曲");
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.MouseLeave += new System.EventHandler(this.btnNext_MouseLeave);
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.btnNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNext_MouseDown);
            this.btnNext.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnNext_MouseUp);
            this.btnNext.MouseEnter += new System.EventHandler(this.btnNext_MouseEnter);
            // 
            // btnFavorite
            // 
            this.btnFavorite.BackColor = System.Drawing.Color.Transparent;
            this.btnFavorite.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFavorite.BackgroundImage")));
            this.btnFavorite.FlatAppearance.BorderSize = 0;
            this.btnFavorite.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnFavorite.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFavorite.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFavorite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFavorite.Location = new System.Drawing.Point(221, 76);
            this.btnFavorite.Name = "btnFavorite";
            this.btnFavorite.Size = new System.Drawing.Size(28, 26);
            this.btnFavorite.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btnFavorite, "喜爱");
            this.btnFavorite.UseVisualStyleBackColor = false;
            this.btnFavorite.MouseLeave += new System.EventHandler(this.btnFavorite_MouseLeave);
            this.btnFavorite.Click += new System.EventHandler(this.btnFavorite_Click);
            this.btnFavorite.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFavorite_MouseDown);
            this.btnFavorite.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnFavorite_MouseUp);
            this.btnFavorite.MouseEnter += new System.EventHandler(this.btnFavorite_MouseEnter);
            // 
            // btnList
            // 
            this.btnList.BackColor = System.Drawing.Color.Transparent;
            this.btnList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnList.BackgroundImage")));
            this.btnList.FlatAppearance.BorderSize = 0;
            this.btnList.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnList.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnList.Location = new System.Drawing.Point(257, 76);
            this.btnList.Name = "btnList";
            this.btnList.Size = new System.Drawing.Size(28, 26);
            this.btnList.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btnList, "添加歌曲");
            this.btnList.UseVisualStyleBackColor = false;
            this.btnList.MouseLeave += new System.EventHandler(this.btnList_MouseLeave);
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            this.btnList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnList_MouseDown);
            this.btnList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnList_MouseUp);
            this.btnList.MouseEnter += new System.EventHandler(this.btnList_MouseEnter);
            // 
            // picBoxConver
            // 
            this.picBoxConver.BackColor = System.Drawing.Color.Transparent;
            this.picBoxConver.ContextMenuStrip = this.MynotifyIconcontextMenuStrip;
            this.picBoxConver.InitialImage = null;
            this.picBoxConver.Location = new System.Drawing.Point(12, 17);
            this.picBoxConver.Name = "picBoxConver";
            this.picBoxConver.Size = new System.Drawing.Size(85, 85);
            this.picBoxConver.TabIndex = 5;
            this.picBoxConver.TabStop = false;
            this.picBoxConver.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MiniMusicPlayer_MouseMove);
            this.picBoxConver.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MiniMusicPlayer_MouseDown);
            this.picBoxConver.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MiniMusicPlayer_MouseUp);
            // 
            // MynotifyIconcontextMenuStrip
            // 
            this.MynotifyIconcontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.显示主窗口DToolStripMenuItem,
            this.隐藏主窗口HToolStripMenuItem,
            this.播放模式MToolStripMenuItem,
            this.播放控制KToolStripMenuItem,
            this.换肤VToolStripMenuItem,
            this.定时关机SToolStripMenuItem,
            this.取消定时关机QToolStripMenuItem,
            this.关机时间toolStripTextBox,
            this.帮助HToolStripMenuItem,
            this.退出EToolStripMenuItem});
            this.MynotifyIconcontextMenuStrip.Name = "MynotifyIconcontextMenuStrip";
            this.MynotifyIconcontextMenuStrip.Size = new System.Drawing.Size(167, 227);
            // 
            // 显示主窗口DToolStripMenuItem
            // 
            this.显示主窗口DToolStripMenuItem.Name = "显示主窗口DToolStripMenuItem";
            this.显示主窗口DToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.显示主窗口DToolStripMenuItem.Text = "显示主窗口(&D)";
            this.显示主窗口DToolStripMenuItem.Visible = false;
            this.显示主窗口DToolStripMenuItem.Click += new System.EventHandler(this.显示主窗口DToolStripMenuItem_Click);
            // 
            // 隐藏主窗口HToolStripMenuItem
            // 
            this.隐藏主窗口HToolStripMenuItem.Name = "隐藏主窗口HToolStripMenuItem";
            this.隐藏主窗口HToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.隐藏主窗口HToolStripMenuItem.Text = "隐藏主窗口(&H)";
            this.隐藏主窗口HToolStripMenuItem.Click += new System.EventHandler(this.隐藏主窗口HToolStripMenuItem_Click);
            // 
            // 播放模式MToolStripMenuItem
            // 
            this.播放模式MToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.单曲循环ToolStripMenuItem,
            this.全部循环ToolStripMenuItem,
            this.顺序播放ToolStripMenuItem,
            this.随机播放RToolStripMenuItem});
            this.播放模式MToolStripMenuItem.Name = "播放模式MToolStripMenuItem";
            this.播放模式MToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.播放模式MToolStripMenuItem.Text = "播放模式(&M)";
            // 
            // 单曲循环ToolStripMenuItem
            // 
            this.单曲循环ToolStripMenuItem.Enabled = false;
            this.单曲循环ToolStripMenuItem.Name = "单曲循环ToolStripMenuItem";
            this.单曲循环ToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.单曲循环ToolStripMenuItem.Text = "单曲循环(&S)";
            this.单曲循环ToolStripMenuItem.Click += new System.EventHandler(this.单曲循环ToolStripMenuItem_Click);
            // 
            // 全部循环ToolStripMenuItem
            // 
            this.全部循环ToolStripMenuItem.Name = "全部循环ToolStripMenuItem";
            this.全部循环ToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.全部循环ToolStripMenuItem.Text = "全部循环(&A)";
            this.全部循环ToolStripMenuItem.Click += new System.EventHandler(this.全部循环ToolStripMenuItem_Click);
            // 
            // 顺序播放ToolStripMenuItem
            // 
            this.顺序播放ToolStripMenuItem.Checked = true;
            this.顺序播放ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.顺序播放ToolStripMenuItem.Name = "顺序播放ToolStripMenuItem";
            this.顺序播放ToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.顺序播放ToolStripMenuItem.Text = "顺序播放(&L)";
            this.顺序播放ToolStripMenuItem.Click += new System.EventHandler(this.顺序播放ToolStripMenuItem_Click);
            // 
            // 随机播放RToolStripMenuItem
            // 
            this.随机播放RToolStripMenuItem.Name = "随机播放RToolStripMenuItem";
            this.随机播放RToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.随机播放RToolStripMenuItem.Text = "随机播放(&R)";
            this.随机播放RToolStripMenuItem.Click += new System.EventHandler(this.随机播放RToolStripMenuItem_Click);
            // 
            // 播放控制KToolStripMenuItem
            // 
            this.播放控制KToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.播放PToolStripMenuItem,
            this.暂停SToolStripMenuItem,
            this.上一曲UToolStripMenuItem,
            this.下一曲NToolStripMenuItem});
            this.播放控制KToolStripMenuItem.Name = "播放控制KToolStripMenuItem";
            this.播放控制KToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.播放控制KToolStripMenuItem.Text = "播放控制(&K)";
            // 
            // 播放PToolStripMenuItem
            // 
            this.播放PToolStripMenuItem.Name = "播放PToolStripMenuItem";
            this.播放PToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.播放PToolStripMenuItem.Text = "播放(&P)";
            this.播放PToolStripMenuItem.Click += new System.EventHandler(this.播放PToolStripMenuItem_Click);
            // 
            // 暂停SToolStripMenuItem
            // 
            this.暂停SToolStripMenuItem.Checked = true;
            this.暂停SToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.暂停SToolStripMenuItem.Enabled = false;
            this.暂停SToolStripMenuItem.Name = "暂停SToolStripMenuItem";
            this.暂停SToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.暂停SToolStripMenuItem.Text = "暂停(&S)";
            this.暂停SToolStripMenuItem.Click += new System.EventHandler(this.暂停SToolStripMenuItem_Click);
            // 
            // 上一曲UToolStripMenuItem
            // 
            this.上一曲UToolStripMenuItem.Name = "上一曲UToolStripMenuItem";
            this.上一曲UToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.上一曲UToolStripMenuItem.Text = "上一曲(&U)";
            this.上一曲UToolStripMenuItem.Click += new System.EventHandler(this.上一曲UToolStripMenuItem_Click);
            // 
            // 下一曲NToolStripMenuItem
            // 
            this.下一曲NToolStripMenuItem.Name = "下一曲NToolStripMenuItem";
            this.下一曲NToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.下一曲NToolStripMenuItem.Text = "下一曲(&N)";
            this.下一曲NToolStripMenuItem.Click += new System.EventHandler(this.下一曲NToolStripMenuItem_Click);
            // 
            // 换肤VToolStripMenuItem
            // 
            this.换肤VToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.默认DToolStripMenuItem,
            this.木质WToolStripMenuItem,
            this.天空TToolStripMenuItem,
            this.纹理LToolStripMenuItem,
            this.宇宙EToolStripMenuItem,
            this.梦幻BToolStripMenuItem,
            this.抽象AToolStripMenuItem});
            this.换肤VToolStripMenuItem.Name = "换肤VToolStripMenuItem";
            this.换肤VToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.换肤VToolStripMenuItem.Text = "换肤(&V)";
            // 
            // 默认DToolStripMenuItem
            // 
            this.默认DToolStripMenuItem.Checked = true;
            this.默认DToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.默认DToolStripMenuItem.Name = "默认DToolStripMenuItem";
            this.默认DToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.默认DToolStripMenuItem.Text = "默认(&D)";
            this.默认DToolStripMenuItem.Click += new System.EventHandler(this.默认DToolStripMenuItem_Click);
            // 
            // 木质WToolStripMenuItem
            // 
            this.木质WToolStripMenuItem.Name = "木质WToolStripMenuItem";
            this.木质WToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.木质WToolStripMenuItem.Text = "木质(&W)";
            this.木质WToolStripMenuItem.Click += new System.EventHandler(this.木质WToolStripMenuItem_Click);
            // 
            // 天空TToolStripMenuItem
            // 
            this.天空TToolStripMenuItem.Name = "天空TToolStripMenuItem";
            this.天空TToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.天空TToolStripMenuItem.Text = "天空(&T)";
            this.天空TToolStripMenuItem.Click += new System.EventHandler(this.天空TToolStripMenuItem_Click);
            // 
            // 纹理LToolStripMenuItem
            // 
            this.纹理LToolStripMenuItem.Name = "纹理LToolStripMenuItem";
            this.纹理LToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.纹理LToolStripMenuItem.Text = "纹理(&L)";
            this.纹理LToolStripMenuItem.Click += new System.EventHandler(this.纹理LToolStripMenuItem_Click);
            // 
            // 宇宙EToolStripMenuItem
            // 
            this.宇宙EToolStripMenuItem.Name = "宇宙EToolStripMenuItem";
            this.宇宙EToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.宇宙EToolStripMenuItem.Text = "宇宙(&E)";
            this.宇宙EToolStripMenuItem.Click += new System.EventHandler(this.宇宙EToolStripMenuItem_Click);
            // 
            // 梦幻BToolStripMenuItem
            // 
            this.梦幻BToolStripMenuItem.Name = "梦幻BToolStripMenuItem";
            this.梦幻BToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.梦幻BToolStripMenuItem.Text = "梦幻(&B)";
            this.梦幻BToolStripMenuItem.Click += new System.EventHandler(this.梦幻BToolStripMenuItem_Click);
            // 
            // 抽象AToolStripMenuItem
            // 
            this.抽象AToolStripMenuItem.Name = "抽象AToolStripMenuItem";
            this.抽象AToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.抽象AToolStripMenuItem.Text = "抽象(&A)";
            this.抽象AToolStripMenuItem.Click += new System.EventHandler(this.抽象AToolStripMenuItem_Click);
            // 
            // 定时关机SToolStripMenuItem
            // 
            this.定时关机SToolStripMenuItem.Name = "定时关机SToolStripMenuItem";
            this.定时关机SToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.定时关机SToolStripMenuItem.Text = "定时关机(&S)";
            this.定时关机SToolStripMenuItem.Click += new System.EventHandler(this.定时关机SToolStripMenuItem_Click);
            // 
            // 取消定时关机QToolStripMenuItem
            // 
            this.取消定时关机QToolStripMenuItem.Name = "取消定时关机QToolStripMenuItem";
            this.取消定时关机QToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.取消定时关机QToolStripMenuItem.Text = "取消定时关机(&Q)";
            this.取消定时关机QToolStripMenuItem.Visible = false;
            this.取消定时关机QToolStripMenuItem.Click += new System.EventHandler(this.取消定时关机QToolStripMenuItem_Click);
            // 
            // 关机时间toolStripTextBox
            // 
            this.关机时间toolStripTextBox.Name = "关机时间toolStripTextBox";
            this.关机时间toolStripTextBox.Size = new System.Drawing.Size(100, 23);
            this.关机时间toolStripTextBox.Visible = false;
            this.关机时间toolStripTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.关机时间toolStripTextBox_KeyPress);
            // 
            // 帮助HToolStripMenuItem
            // 
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.帮助HToolStripMenuItem.Text = "帮助(&H)";
            this.帮助HToolStripMenuItem.Click += new System.EventHandler(this.帮助HToolStripMenuItem_Click);
            // 
            // 退出EToolStripMenuItem
            // 
            this.退出EToolStripMenuItem.Name = "退出EToolStripMenuItem";
            this.退出EToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.退出EToolStripMenuItem.Text = "退出(&E)";
            this.退出EToolStripMenuItem.Click += new System.EventHandler(this.退出EToolStripMenuItem_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImage = global::MiniMusicPlayer.Properties.Resources.currentIndex;
            this.pictureBox2.Location = new System.Drawing.Point(115, 56);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(170, 14);
            this.pictureBox2.TabIndex = 6;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseDown);
            // 
            // lblMusicName
            // 
            this.lblMusicName.AutoSize = true;
            this.lblMusicName.BackColor = System.Drawing.Color.Transparent;
            this.lblMusicName.Font = new System.Drawing.Font("楷体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMusicName.ForeColor = System.Drawing.Color.Silver;
            this.lblMusicName.Location = new System.Drawing.Point(111, 17);
            this.lblMusicName.MaximumSize = new System.Drawing.Size(137, 17);
            this.lblMusicName.MinimumSize = new System.Drawing.Size(111, 17);
            this.lblMusicName.Name = "lblMusicName";
            this.lblMusicName.Size = new System.Drawing.Size(126, 17);
            this.lblMusicName.TabIndex = 7;
            this.lblMusicName.Text = "迷你音乐播放器";
            this.lblMusicName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblMusicName_MouseMove);
            // 
            // lblcurrenttime
            // 
            this.lblcurrenttime.AutoSize = true;
            this.lblcurrenttime.BackColor = System.Drawing.Color.Transparent;
            this.lblcurrenttime.Font = new System.Drawing.Font("宋体", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblcurrenttime.ForeColor = System.Drawing.Color.Peru;
            this.lblcurrenttime.Location = new System.Drawing.Point(112, 39);
            this.lblcurrenttime.Name = "lblcurrenttime";
            this.lblcurrenttime.Size = new System.Drawing.Size(70, 10);
            this.lblcurrenttime.TabIndex = 8;
            this.lblcurrenttime.Text = "00:00 / 00:00";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // MynotifyIcon
            // 
            this.MynotifyIcon.ContextMenuStrip = this.MynotifyIconcontextMenuStrip;
            this.MynotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("MynotifyIcon.Icon")));
            this.MynotifyIcon.Text = "迷你音乐播放器";
            this.MynotifyIcon.Visible = true;
            this.MynotifyIcon.DoubleClick += new System.EventHandler(this.MynotifyIcon_DoubleClick);
            // 
            // userControl11
            // 
            this.userControl11.BackColor = System.Drawing.Color.Transparent;
            this.userControl11.LeftBackImage = global::MiniMusicPlayer.Properties.Resources.currentTime_Left;
            this.userControl11.Location = new System.Drawing.Point(117, 58);
            this.userControl11.MiddleBackImage = global::MiniMusicPlayer.Properties.Resources.currentTime_Back;
            this.userControl11.Name = "userControl11";
            this.userControl11.RightBackImage = global::MiniMusicPlayer.Properties.Resources.currentTime_Right;
            this.userControl11.Size = new System.Drawing.Size(16, 10);
            this.userControl11.TabIndex = 10;
            this.userControl11.UCTime = 16;
            this.userControl11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.userControl11_MouseDown);
            // 
            // axWMusicPlayer
            // 
            this.axWMusicPlayer.Enabled = true;
            this.axWMusicPlayer.Location = new System.Drawing.Point(268, 12);
            this.axWMusicPlayer.Name = "axWMusicPlayer";
            this.axWMusicPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWMusicPlayer.OcxState")));
            this.axWMusicPlayer.Size = new System.Drawing.Size(27, 19);
            this.axWMusicPlayer.TabIndex = 9;
            this.axWMusicPlayer.Visible = false;
            this.axWMusicPlayer.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axWMusicPlayer_PlayStateChange);
            this.axWMusicPlayer.ErrorEvent += new System.EventHandler(this.axWMusicPlayer_ErrorEvent);
            // 
            // MiniMusicPlayer
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::MiniMusicPlayer.Properties.Resources.ALLbackimages;
            this.ClientSize = new System.Drawing.Size(304, 114);
            this.Controls.Add(this.userControl11);
            this.Controls.Add(this.axWMusicPlayer);
            this.Controls.Add(this.lblMusicName);
            this.Controls.Add(this.lblcurrenttime);
            this.Controls.Add(this.picBoxConver);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.btnList);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.btnFavorite);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPreview);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "MiniMusicPlayer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "迷你音乐播放器";
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.Load += new System.EventHandler(this.MiniMusicPlayer_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MiniMusicPlayer_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MiniMusicPlayer_MouseDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MiniMusicPlayer_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MiniMusicPlayer_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MiniMusicPlayer_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MiniMusicPlayer_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxConver)).EndInit();
            this.MynotifyIconcontextMenuStrip.ResumeLayout(false);
            this.MynotifyIconcontextMenuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWMusicPlayer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnFavorite;
        private System.Windows.Forms.Button btnList;
        private System.Windows.Forms.PictureBox picBoxConver;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblMusicName;
        private System.Windows.Forms.Label lblcurrenttime;
        private AxWMPLib.AxWindowsMediaPlayer axWMusicPlayer;
        private UCCurrentTime.UserControl1 userControl11;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.NotifyIcon MynotifyIcon;
        private System.Windows.Forms.ContextMenuStrip MynotifyIconcontextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 显示主窗口DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 定时关机SToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox 关机时间toolStripTextBox;
        private System.Windows.Forms.ToolStripMenuItem 取消定时关机QToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 隐藏主窗口HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 播放模式MToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 单曲循环ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全部循环ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 顺序播放ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 随机播放RToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 播放控制KToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 换肤VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 默认DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 木质WToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 天空TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 播放PToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 暂停SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 上一曲UToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 下一曲NToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 纹理LToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 宇宙EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 梦幻BToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 抽象AToolStripMenuItem;
    }
}
