/*
 * Runs a borderless Windows Forms music player around a hidden Windows Media Player control, and
 * keeps its playlist in PlayerList.xml beside the executable. At construction the XML file is
 * created if it is absent. Its MusicProperty entries are then sorted by LikeCount from high to low
 * and appended to a fresh player playlist. Adding songs and pressing the favourite button write
 * back to the same file, so new counts change the order only on the next start. A one-second
 * timer, started and stopped by PlayControl, refreshes the title, tray tooltip, time label and
 * progress width, while the skin folder and play/pause image names are shared state read by every
 * button-image handler.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using System.Media;
using AxWMPLib;
using System.IO;
namespace MiniMusicPlayer
{
    public partial class MiniMusicPlayer : Form
    {
        /// <summary>
        /// Folder of the executable; static so the instance field xmlfile and every image path can
        /// be built from it.
        /// </summary>
        private static string PathBase = Application.StartupPath;
        #region GetWindowLong和SetWindowLong，设置窗体样式
        /// <summary>
        /// GetWindowLong and SetWindowLong read and write a window attribute through user32;
        /// MiniMusicPlayer_Load uses them with index -16 to change the window style bits.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowLong", CharSet = CharSet.Auto)]
        public static extern int GetWindowLong(HandleRef hWnd, int nIndex);
        [DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto)]
        public static extern IntPtr SetWindowLong(HandleRef hWnd, int nIndex, int dwNewLong);
        #endregion
        /// <summary>
        /// Cursor offset inside the form recorded on left mouse down; MouseMove shifts the form by
        /// the distance the cursor has moved from it.
        /// </summary>
        private int FormPositionX;
        private int FormPositionY;
        /// <summary>
        /// True while the main window is shown; the tray double-click and the show/hide menu items
        /// flip it together with Visible.
        /// </summary>
        bool windowShown = true;
        /// <summary>
        /// Shutdown time text accepted by the time box, or empty when none is set.
        /// </summary>
        private string ShutDownTime = "";
        /// <summary>
        /// Separator placed between song name and author in the tray tooltip: "---" when the author
        /// tag is present, empty otherwise.
        /// </summary>
        string middlestring;
        /// <summary>
        /// Skin subfolder under Images used to build every button image path; "black/" for the
        /// default skin, "white/" for the other six.
        /// </summary>
        private string changeBackPath = "black/";
        /// <summary>
        /// Image names for the play button at rest (_on) and while hovered (_down); PlayControl
        /// swaps them to the pause pair while playing, so hover handlers and skin changes keep the
        /// right face.
        /// </summary>
        private string playImage_on = "play_on.png";
        private string playImage_down="play_down.png";
        /// <summary>
        /// Width in pixels of the progress control, held at 16 or more and near 170 at the end of a
        /// song.
        /// </summary>
        private int UCcurrenttime = 16;
        /// <summary>
        /// Playlist store: root MusicList with one MusicProperty element per song holding MusicUrl,
        /// MusicName and LikeCount.
        /// </summary>
        string xmlfile = PathBase + "/PlayerList.xml";
        public MiniMusicPlayer()
        {
            InitializeComponent();
            // The designer creates timer1 enabled; stopping it here keeps the display idle until
            // PlayControl starts playback.
            this.timer1.Stop();
            // A new empty playlist becomes the current one before FillCurrentList appends to it.
            this.axWMusicPlayer.currentPlaylist = this.axWMusicPlayer.newPlaylist("MusicPlayList", "");
            SetpicBoxConver();//设置歌曲封面LOGO，若不存在预填充图片
            // Must run before FillCurrentList, which loads this file and expects a MusicList root.
            IsCreateXmlFile();//判断XML文件是否存在，若不存在则创建XML文件
            FillCurrentList();//遍历XML文件，排序后按照喜爱度的高低进行播放
            // Starting at 70, the Ctrl+Alt+Up/Down steps of 5 land exactly on 100 and 0.
            this.axWMusicPlayer.settings.volume = 70;//设置播放器默认音量
        }
        private void MiniMusicPlayer_Load(object sender, EventArgs e)
        {
            #region 调用User32.dll中的SetWindowLong和GetWindowLong方法设置窗体样式，并防止程序重复运行
            // Index -16 selects the window style; OR-ing in the system menu and minimize box bits
            // adds those styles to the borderless form while keeping its other bits.
            const int WS_SYSMENU = 0x00080000;
            const int WS_MINIMIZEBOX = 0x00020000;
            int curStyle = GetWindowLong(new HandleRef(this, this.Handle), -16);
            SetWindowLong(new HandleRef(this, this.Handle), -16, curStyle | WS_SYSMENU | WS_MINIMIZEBOX);//设置窗体样式
            // A process with the same module name, less its extension, counts as a copy; when more
            // than one such process exists, this instance disposes the form and ends its message
            // loop.
            String moduleName = Process.GetCurrentProcess().MainModule.ModuleName;
            String nameWithoutSuffix = Path.GetFileNameWithoutExtension(moduleName);
            Process[] processes = Process.GetProcessesByName(nameWithoutSuffix);
            if (processes.Length > 1)
            {
                this.Dispose();
                Application.ExitThread();
            }
            #endregion
        }
        #region 遍历XML文件，排序后按照喜爱度的高低进行播放
        /// <summary>
        /// Reads every MusicProperty from the XML file, orders them by LikeCount descending and
        /// appends their MusicUrl values to the current playlist in that order. With an empty
        /// MusicList, or no file because IsCreateXmlFile could not create it, it adds nothing.
        /// </summary>
        protected void FillCurrentList()
        {
            if (!File.Exists(xmlfile))
                return;
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(xmlfile);
            if (xmlDocument.SelectSingleNode("MusicList").ChildNodes.Count != 0)
            {
                XmlNodeList childnodelist = xmlDocument.SelectSingleNode("MusicList").ChildNodes;
                string[] szmusicurllike = new string[xmlDocument.SelectSingleNode("MusicList").ChildNodes.Count];
                int ssizemusic = 0;//声明数组szmusicurllike的长度
                foreach (XmlNode childnode in childnodelist)
                {
                    XmlElement xmlelement = (XmlElement)childnode;
                    // URL and count are joined with ';' and split back below into a two-column
                    // table, column 0 taking the text before the last ';' and column 1 the text
                    // after it, so a ';' inside the path stays in the URL.
                    szmusicurllike[ssizemusic] = xmlelement.GetAttribute("MusicUrl") + ";" + xmlelement.GetAttribute("LikeCount");
                    ssizemusic++;
                }
                string[,] szmusic = new string[ssizemusic, 2];
                for (int i = 0; i < ssizemusic; i++)
                {
                    int separator = szmusicurllike[i].LastIndexOf(';');
                    szmusic[i, 0] = szmusicurllike[i].Substring(0, separator);
                    szmusic[i, 1] = szmusicurllike[i].Substring(separator + 1);
                }
                szmusicurllike = null;
                // Bubble sort on the numeric count, descending; the strict < keeps songs with
                // equal counts in file order. Example: counts 2,5,5 become 5,2,5 then 5,5,2 in the
                // first pass, and the second pass swaps nothing. A LikeCount that is not an
                // integer makes Convert.ToInt32 throw here.
                for (int i = 0; i < ssizemusic - 1; i++)
                {
                    for (int j = 0; j < ssizemusic - 1 - i; j++)
                    {
                        if (Convert.ToInt32(szmusic[j, 1]) < Convert.ToInt32(szmusic[j + 1, 1]))
                        {
                            // URL and count are swapped together so each row stays paired.
                            string temparr = szmusic[j, 1];
                            szmusic[j, 1] = szmusic[j + 1, 1];
                            szmusic[j + 1, 1] = temparr;
                            temparr = szmusic[j, 0];
                            szmusic[j, 0] = szmusic[j + 1, 0];
                            szmusic[j + 1, 0] = temparr;
                        }
                    }
                }
                for (int i = 0; i < ssizemusic; i++)
                {
                    // newMedia builds a media item from the path and appendItem adds it at the
                    // end, so playlist order equals the sorted order.
                    axWMusicPlayer.currentPlaylist.appendItem(axWMusicPlayer.newMedia(szmusic[i, 0]));
                }
                szmusic = null;
            }
        }
        #endregion
        #region 判断XML播放列表文件是否存在，若不存在则创建XML文件
        /// <summary>
        /// Creates PlayerList.xml with an XML declaration, a comment and an empty MusicList root
        /// when it does not exist; an existing file is left untouched. Any I/O or XML error is
        /// shown in a message box and not rethrown.
        /// </summary>
        protected void IsCreateXmlFile()
        {
            try
            {
                if (!System.IO.File.Exists(xmlfile))
                {
                    System.IO.FileStream fs = new System.IO.FileStream(xmlfile, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
                    fs.Dispose();
                    XmlDocument xd = new XmlDocument();
                    XmlNode node1 = xd.CreateXmlDeclaration("1.0", "utf-8", "");
                    xd.AppendChild(node1);
                    XmlNode node2 = xd.CreateComment("迷你音乐播放器播放列表");
                    xd.AppendChild(node2);
                    XmlElement xe2 = xd.CreateElement("MusicList");
                    xd.AppendChild(xe2);
                    xd.Save(xmlfile);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }
        #endregion
        #region 设置播放器的背景图，若这个背景图找不到，则预先填充
        protected void SetpicBoxConver()
        {
            // Next(1, 11) returns 1 to 10, picking one of ten cover images; when the chosen file
            // is absent Ambupicture3.png is used instead.
            Random ran = new Random();
            int coverNumber = ran.Next(1, 11);
            if (System.IO.File.Exists(PathBase + "/Images/Ambupicture" + coverNumber.ToString() + ".png"))
            {
                this.picBoxConver.Image = Image.FromFile(PathBase + "/Images/Ambupicture" + coverNumber.ToString() + ".png");
            }
            else
            {
                this.picBoxConver.Image = Image.FromFile(PathBase + "/Images/Ambupicture3.png");
            }
        }
        #endregion
        #region 完全重绘迷你音乐播放器窗体
        /// <summary>
        /// Each resize rebuilds the window Region from the graPath of a borderStyle made for the
        /// current width and height, so the visible outline follows the new size.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            borderStyle border = new borderStyle(this.Width, this.Height, 0);//定义改变窗口尺寸事件
            this.Region = new Region(border.graPath);
        }
        #endregion
        #region 播放器无法识别此格式
        /// <summary>
        /// Shows a player error event as the read-error message.
        /// </summary>
        private void axWMusicPlayer_ErrorEvent(object sender, EventArgs e)
        {
            MessageBox.Show("读取歌曲错误，请重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion
        #region 设置当前歌曲播放时间
        /// <summary>
        /// Whenever the player is stopped, has ended a song, or is ready or waiting, the time label
        /// returns to 00:00 / 00:00; other states leave the label to timer1_Tick.
        /// </summary>
        private void axWMusicPlayer_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            if (this.axWMusicPlayer.playState == WMPLib.WMPPlayState.wmppsStopped || this.axWMusicPlayer.playState == WMPLib.WMPPlayState.wmppsMediaEnded || this.axWMusicPlayer.playState == WMPLib.WMPPlayState.wmppsReady || this.axWMusicPlayer.playState == WMPLib.WMPPlayState.wmppsWaiting)
            {
                lblcurrenttime.Text = "00:00 / 00:00";
            }
        }
        /// <summary>
        /// Runs once a second while playing (Interval 1000) and refreshes playback text and
        /// progress width from the current media. Every exception is swallowed, so a failing step,
        /// such as a zero duration making the width conversion throw, just leaves the remaining
        /// updates for that tick undone.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (this.axWMusicPlayer.currentMedia != null)
                {
                    // Names longer than 9 characters are cut to the first 9 plus "..."; the label
                    // tooltip carries the full name.
                    if (this.axWMusicPlayer.currentMedia.name.Length > 9)
                    {
                        lblMusicName.Text = this.axWMusicPlayer.currentMedia.name.Substring(0, 9) + "...";
                    }
                    else
                    {
                        lblMusicName.Text = this.axWMusicPlayer.currentMedia.name;
                    }
                    if (this.axWMusicPlayer.currentMedia.getItemInfo("Author") == "")
                    {
                        middlestring = "";
                    }
                    else
                    {
                        middlestring = "---";
                    }
                    string trayText = this.axWMusicPlayer.currentMedia.name + middlestring + this.axWMusicPlayer.currentMedia.getItemInfo("Author");
                    // NotifyIcon.Text accepts at most 63 characters in .NET Framework, so longer
                    // text is cut to fit.
                    MynotifyIcon.Text = trayText.Length > 63 ? trayText.Substring(0, 63) : trayText;
                    lblcurrenttime.Text = this.axWMusicPlayer.Ctlcontrols.currentPositionString + " / " + this.axWMusicPlayer.currentMedia.durationString;
                    // Progress width = position / duration × 170, the pixel width of the
                    // pictureBox2 track. Example: 60 s into a 240 s song gives 42.5, which
                    // Convert.ToInt32 rounds to the even 42; anything at or below 16 is held at
                    // 16, the control's starting width.
                    UCcurrenttime = Convert.ToInt32(this.axWMusicPlayer.Ctlcontrols.currentPosition / this.axWMusicPlayer.currentMedia.duration * 170);
                    if (UCcurrenttime <= 16)
                    {
                        UCcurrenttime = 16;
                    }
                    userControl11.Width = UCcurrenttime;
                }
            }
            catch { }
        }
        #endregion
        #region 播放按钮
        private void btnPlay_Click(object sender, EventArgs e)
        {
            PlayControl();
        }
        /// <summary>
        /// Shared by the play button, both tray play/pause items and the Space key. Paused,
        /// stopped, ready or transitioning starts playback and the timer and switches to the pause
        /// images; playing pauses, stops the timer and restores the play images; any other player
        /// state shows the empty-list message and changes nothing.
        /// </summary>
        private void PlayControl()
        {
            if (this.axWMusicPlayer.playState == WMPLib.WMPPlayState.wmppsPaused || this.axWMusicPlayer.playState == WMPLib.WMPPlayState.wmppsStopped || this.axWMusicPlayer.playState == WMPLib.WMPPlayState.wmppsReady || this.axWMusicPlayer.playState == WMPLib.WMPPlayState.wmppsTransitioning)
            {
                this.axWMusicPlayer.Ctlcontrols.play();
                this.timer1.Start();
                this.playImage_on = "pause_on.png";
                this.playImage_down = "pause_down.png";
                btnPlay.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + playImage_on);
                // In the tray menu only the action that is not current stays enabled, and the
                // check mark goes on the state just entered.
                this.暂停SToolStripMenuItem.Enabled = true;
                this.播放PToolStripMenuItem.Enabled = false;
                this.播放PToolStripMenuItem.Checked = true;
                this.暂停SToolStripMenuItem.Checked = false;
            }
            else if (this.axWMusicPlayer.playState == WMPLib.WMPPlayState.wmppsPlaying)
            {
                this.axWMusicPlayer.Ctlcontrols.pause();
                this.timer1.Stop();
                this.playImage_on = "play_on.png";
                this.playImage_down = "play_down.png";              
                btnPlay.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + playImage_on);
                this.暂停SToolStripMenuItem.Enabled = false;
                this.播放PToolStripMenuItem.Enabled = true;
                this.暂停SToolStripMenuItem.Checked = true;
                this.播放PToolStripMenuItem.Checked = false;
            }
            else
            {
                MessageBox.Show("当前播放列表无歌曲，请点击添加按钮添加歌曲。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        /// <summary>
        /// Hover images: the _down file shows while the cursor is over the button or after release,
        /// the _on file while pressed or after the cursor leaves. Each is read from the current
        /// skin folder.
        /// </summary>
        private void btnPlay_MouseEnter(object sender, EventArgs e)
        {
            this.btnPlay.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + playImage_down);
        }

        private void btnPlay_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnPlay.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + playImage_on);
        }

        private void btnPlay_MouseLeave(object sender, EventArgs e)
        {
            this.btnPlay.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + playImage_on);
        }

        private void btnPlay_MouseUp(object sender, MouseEventArgs e)
        {
            this.btnPlay.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + playImage_down);
        }
        #endregion
        #region 上一曲
        /// <summary>
        /// Moves to the previous item in the player's playlist; Ctrl+Alt+Left and the tray menu
        /// make the same call.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            this.axWMusicPlayer.Ctlcontrols.previous();
        }

        private void btnPreview_MouseEnter(object sender, EventArgs e)
        {
            this.btnPreview.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "preview_down.png");
        }

        private void btnPreview_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnPreview.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "preview_on.png");
        }

        private void btnPreview_MouseLeave(object sender, EventArgs e)
        {
            this.btnPreview.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "preview_on.png");
        }

        private void btnPreview_MouseUp(object sender, MouseEventArgs e)
        {
            this.btnPreview.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "preview_down.png");
        }
        #endregion
        #region 下一曲
        /// <summary>
        /// Moves to the next playlist item, as do Ctrl+Alt+Right and the tray menu.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            this.axWMusicPlayer.Ctlcontrols.next();
        }

        private void btnNext_MouseEnter(object sender, EventArgs e)
        {
            this.btnNext.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "next_down.png");
        }

        private void btnNext_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnNext.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "next_on.png");
        }

        private void btnNext_MouseLeave(object sender, EventArgs e)
        {
            this.btnNext.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "next_on.png");
        }

        private void btnNext_MouseUp(object sender, MouseEventArgs e)
        {
            this.btnNext.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "next_down.png");
        }
        #endregion
        #region 喜爱按钮
        /// <summary>
        /// Same hover/press image pattern as the play button, using the favourite images.
        /// </summary>
        private void btnFavorite_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnFavorite.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "favorite_on.png");
        }

        private void btnFavorite_MouseEnter(object sender, EventArgs e)
        {
            this.btnFavorite.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "favorite_down.png");
        }
        private void btnFavorite_MouseLeave(object sender, EventArgs e)
        {
            this.btnFavorite.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "favorite_on.png");
        }
        private void btnFavorite_MouseUp(object sender, MouseEventArgs e)
        {
            this.btnFavorite.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "favorite_down.png");
        }
        #endregion
        #region 添加歌曲
        /// <summary>
        /// Same hover/press image pattern, using the add-songs images.
        /// </summary>
        private void btnList_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnList.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "list_on.png");
        }
        private void btnList_MouseEnter(object sender, EventArgs e)
        {
            this.btnList.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "list_down.png");
        }
        private void btnList_MouseLeave(object sender, EventArgs e)
        {
            this.btnList.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "list_on.png");
        }
        private void btnList_MouseUp(object sender, MouseEventArgs e)
        {
            this.btnList.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "list_down.png");
        }
        #endregion
        #region 关闭迷你音乐播放器，主窗口以及右键菜单
        /// <summary>
        /// Only a user close or Application.Exit asks for confirmation, and answering No cancels
        /// the close. Other reasons, such as Windows shutting down, close without a prompt.
        /// </summary>
        private void MiniMusicPlayer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall || e.CloseReason == CloseReason.UserClosing)
            {
                if (MessageBox.Show("确定退出迷你音乐播放器吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion
        #region 拖动窗体事件
        /// <summary>
        /// Also wired to picBoxConver's mouse events, so the cover image drags the window too; e.X
        /// and e.Y are relative to whichever control raised the event, consistently for down and
        /// move.
        /// </summary>
        private void MiniMusicPlayer_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                FormPositionX = e.X;
                FormPositionY = e.Y;
            }
        }
        private void MiniMusicPlayer_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Moving by the cursor's distance from the grab point keeps that point under the
                // cursor.
                this.Left += e.X - FormPositionX;
                this.Top += e.Y - FormPositionY;
            }
        }
        /// <summary>
        /// After a drag the window is pulled back inside the screen's working area. Example: with a
        /// 1920-pixel-wide work area, a 304-pixel form released at Left 1700 reaches 2004, so Left
        /// becomes 1616.
        /// </summary>
        private void MiniMusicPlayer_MouseUp(object sender, MouseEventArgs e)
        {
            Rectangle workingArea = Screen.GetWorkingArea(this);
            if (Left <= workingArea.Left)
                Left = workingArea.Left;
            if (Top <= workingArea.Top)
                Top = workingArea.Top;
            if (Left + this.Width >= workingArea.Right)
                Left = workingArea.Right - this.Width;
            if (Top + this.Height >= workingArea.Bottom)
                Top = workingArea.Bottom - this.Height;
        }
        #endregion
        #region 使用Ctrl+Alt加方向键来设置音量（Ctrl+Alt+Up，Ctrl+Alt+Down）,切换歌曲（Ctrl+Alt+Left或Right）
        /// <summary>
        /// The form has KeyPreview on, so these Ctrl+Alt shortcuts arrive even when a button has
        /// focus. Volume moves in steps of 5 within 0 to 100; Left and Right change song.
        /// </summary>
        private void MiniMusicPlayer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Alt && e.KeyCode == Keys.Up)
            {
                // At 100 or above the volume is pinned to 100 and the handler returns without
                // checking the other keys.
                if (this.axWMusicPlayer.settings.volume >= 100)
                {
                    this.axWMusicPlayer.settings.volume = 100;
                    return;
                }
                this.axWMusicPlayer.settings.volume = this.axWMusicPlayer.settings.volume + 5;
            }
            if (e.Control && e.Alt && e.KeyCode == Keys.Down)
            {
                if (this.axWMusicPlayer.settings.volume <= 0)
                {
                    this.axWMusicPlayer.settings.volume = 0;
                    return;
                }
                this.axWMusicPlayer.settings.volume = this.axWMusicPlayer.settings.volume - 5;
            }
            if (e.Control && e.Alt && e.KeyCode == Keys.Left)
            {
                this.axWMusicPlayer.Ctlcontrols.previous();
            }
            if (e.Control && e.Alt && e.KeyCode == Keys.Right)
            {
                this.axWMusicPlayer.Ctlcontrols.next();
            }
        }
        #endregion
        #region 双击托盘图标隐藏或显示主窗口
        /// <summary>
        /// Toggles the window between shown and hidden, shows only the matching show or hide menu
        /// item, and keeps windowShown equal to Visible.
        /// </summary>
        private void MynotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            if (windowShown == true)
            {
                windowShown = false;
                this.显示主窗口DToolStripMenuItem.Visible = true;
                this.隐藏主窗口HToolStripMenuItem.Visible = false;
                this.Visible = false;
            }
            else
            {
                windowShown = true;
                this.隐藏主窗口HToolStripMenuItem.Visible = true;
                this.显示主窗口DToolStripMenuItem.Visible = false;
                this.Visible = true;
            }
        }
        /// <summary>
        /// Menu counterparts of the double-click toggle; each sets windowShown so the next
        /// double-click does the opposite.
        /// </summary>
        private void 显示主窗口DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.显示主窗口DToolStripMenuItem.Visible = false;
            this.隐藏主窗口HToolStripMenuItem.Visible = true;
            this.Visible = true;
            windowShown = true;
        }
        private void 隐藏主窗口HToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.隐藏主窗口HToolStripMenuItem.Visible = false;
            this.显示主窗口DToolStripMenuItem.Visible = true;
            this.Visible = false;
            windowShown = false;
        }
        #endregion
        #region 播放模式
        /// <summary>
        /// Each mode item calls setMode for one player mode and then checks only itself among the
        /// four items. This one and 顺序播放 turn shuffle off, 顺序播放 also turns loop off, 全部循环
        /// turns loop on without touching shuffle, and 随机播放 turns shuffle on.
        /// </summary>
        private void 单曲循环ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.axWMusicPlayer.settings.setMode("shuffle", false);
            this.单曲循环ToolStripMenuItem.Checked = true;
            this.全部循环ToolStripMenuItem.Checked = false;
            this.顺序播放ToolStripMenuItem.Checked = false;
            this.随机播放RToolStripMenuItem.Checked = false;
        }
        private void 全部循环ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.axWMusicPlayer.settings.setMode("loop", true);
            this.单曲循环ToolStripMenuItem.Checked = false;
            this.全部循环ToolStripMenuItem.Checked = true;
            this.顺序播放ToolStripMenuItem.Checked = false;
            this.随机播放RToolStripMenuItem.Checked = false;
        }
        private void 顺序播放ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.axWMusicPlayer.settings.setMode("shuffle", false);
            this.axWMusicPlayer.settings.setMode("loop", false);
            this.单曲循环ToolStripMenuItem.Checked = false;
            this.全部循环ToolStripMenuItem.Checked = false;
            this.顺序播放ToolStripMenuItem.Checked = true;
            this.随机播放RToolStripMenuItem.Checked = false;
        }
        private void 随机播放RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.axWMusicPlayer.settings.setMode("shuffle", true);
            this.单曲循环ToolStripMenuItem.Checked = false;
            this.全部循环ToolStripMenuItem.Checked = false;
            this.顺序播放ToolStripMenuItem.Checked = false;
            this.随机播放RToolStripMenuItem.Checked = true;
        }
        #endregion
        #region 帮助
        /// <summary>
        /// The Help item stays disabled while the dialog is open and is enabled again only when
        /// ShowDialog returns OK.
        /// </summary>
        private void 帮助HToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.帮助HToolStripMenuItem.Enabled = false;
            HelpForm helpForm = new HelpForm();
            if (helpForm.ShowDialog() == DialogResult.OK)
                this.帮助HToolStripMenuItem.Enabled = true;
        }
        #endregion
        #region 退出
        /// <summary>
        /// Application.Exit raises FormClosing with ApplicationExitCall, so the exit confirmation
        /// still appears.
        /// </summary>
        private void 退出EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        #endregion
        #region 定时关机
        /// <summary>
        /// Prefills the box with the current time in the long time format so DateTime.Parse below
        /// can read it back, then shows the box.
        /// </summary>
        private void 定时关机SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.关机时间toolStripTextBox.Text = DateTime.Now.ToLongTimeString();
            this.关机时间toolStripTextBox.Visible = true;
        }
        /// <summary>
        /// On Enter, parses the typed time and compares only its hour and minute with the clock.
        /// Example: at 21:30, 22:00:00 is later, so it is stored in ShutDownTime and the cancel
        /// item is shown; 21:10 is rejected as past; 21:30:45 counts as equal because seconds are
        /// dropped. Unparsable text shows the format message, and Enter on an empty box just hides
        /// it.
        /// </summary>
        private void 关机时间toolStripTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter && this.关机时间toolStripTextBox.Text != "")
            {
                try
                {
                    DateTime dt = DateTime.Parse(this.关机时间toolStripTextBox.Text);
                    TimeSpan chosenTime = new TimeSpan(dt.Hour, dt.Minute, 0);
                    // For an equal minute the user is asked first; Yes shuts down at once and sets
                    // the shutdown tray icon, No returns. The past and future checks
                    // below are both false for an equal minute, so nothing is stored in
                    // ShutDownTime on this path.
                    if (chosenTime.CompareTo(new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, 0)) == 0)
                    {
                        if (MessageBox.Show("你设定的关机时间是当前计算机时间，是否直接关机？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            this.MynotifyIcon.Icon = System.Drawing.Icon.ExtractAssociatedIcon(PathBase + "/Images/ShutDown_notifyIcon.ico");
                            Process.Start("shutdown", "-s -t 0");
                        }
                        else
                            return;
                    }
                    if (chosenTime.CompareTo(new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, 0)) < 0)
                    {
                        MessageBox.Show("此时间已是过去时间，设定无效", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (chosenTime.CompareTo(new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, 0)) > 0)
                    {
                        ShutDownTime = this.关机时间toolStripTextBox.Text;
                        Process.Start("shutdown", "-s -t " + (int)(dt - DateTime.Now).TotalSeconds);
                        MessageBox.Show("成功设置定时关机，计算机将于“" + ShutDownTime + "”关机…… *︶︵︶*", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.关机时间toolStripTextBox.Visible = false;
                        this.取消定时关机QToolStripMenuItem.Visible = true;
                    }
                }
                catch
                {
                    MessageBox.Show("日期格式不正确，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            if (e.KeyChar == (char)Keys.Enter && this.关机时间toolStripTextBox.Text == "")
            {
                this.关机时间toolStripTextBox.Visible = false;
            }
        }
        /// <summary>
        /// Clears the stored time, restores the normal tray icon and returns the menu to its unset
        /// state.
        /// </summary>
        private void 取消定时关机QToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShutDownTime = "";
            Process.Start("shutdown", "-a");
            this.MynotifyIcon.Icon = System.Drawing.Icon.ExtractAssociatedIcon(PathBase + "/Images/notifyIcon.ico");
            this.取消定时关机QToolStripMenuItem.Visible = false;
            this.关机时间toolStripTextBox.Visible = false;
        }
        #endregion
        #region 鼠标停留歌名显示完整
        /// <summary>
        /// 迷你音乐播放器歌名界面动态显示
        /// </summary>
        private void lblMusicName_MouseMove(object sender, MouseEventArgs e)
        {
            // The label shows at most 9 characters, so the tooltip carries the full media name.
            if (axWMusicPlayer.currentMedia != null)
            {
                toolTip1.SetToolTip(this.lblMusicName, this.axWMusicPlayer.currentMedia.name);
            }
        }
        #endregion
        #region 添加歌曲
        /// <summary>
        /// Lets the user pick several files. Each is appended to the live playlist at once and
        /// added to the XML as a MusicProperty with LikeCount 0, and the file is saved once after
        /// the loop. Nothing checks for duplicates, so adding a file twice gives two entries.
        /// </summary>
        private void btnList_Click(object sender, EventArgs e)
        {
            openFileDialog1.Title = "添加歌曲";
            openFileDialog1.FileName = "";
            openFileDialog1.Multiselect = true;
            openFileDialog1.Filter = "Mp3文件|*.mp3|Wav文件|*.wav|Wma文件|*.wma|Wmv文件|*.wmv|所有格式|*.*";
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
            try
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(xmlfile);
                    XmlNode xmlnode = xmldoc.SelectSingleNode("MusicList");
                    string[] arr = openFileDialog1.FileNames;
                    foreach (string str in arr)
                    {
                        // MusicName is the file name before its last '.'. A name without a '.'
                        // makes Substring throw, which the catch below reports; the XML is then
                        // not saved, while songs already appended stay in the playlist.
                        string musicName = Path.GetFileName(str).Substring(0, Path.GetFileName(str).LastIndexOf('.'));
                        axWMusicPlayer.currentPlaylist.appendItem(axWMusicPlayer.newMedia(str));
                        XmlElement xmlelem = xmldoc.CreateElement("MusicProperty");
                        xmlelem.SetAttribute("MusicUrl", str);
                        xmlelem.SetAttribute("MusicName", musicName);
                        xmlelem.SetAttribute("LikeCount", "0");
                        xmlnode.AppendChild(xmlelem);
                        // Processes pending window messages between files so the form keeps
                        // painting during a long selection.
                        Application.DoEvents();
                    }
                    xmldoc.Save(xmlfile);
                    arr = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }
        #endregion
        #region 增加歌曲喜爱度
        /// <summary>
        /// Increments LikeCount of every XML entry whose MusicUrl equals the current media's
        /// sourceURL and saves the file. The live playlist is not reordered; FillCurrentList uses
        /// the new counts on the next start.
        /// </summary>
        private void btnFavorite_Click(object sender, EventArgs e)
        {
            if (axWMusicPlayer.currentMedia != null)
            {
                XmlDocument xmldocForLike = new XmlDocument();
                xmldocForLike.Load(xmlfile);
                XmlNodeList xnlLike = xmldocForLike.SelectSingleNode("MusicList").ChildNodes;
                foreach (XmlNode xnLike in xnlLike)
                {
                    XmlElement xeLike = (XmlElement)xnLike;
                    if (xeLike.GetAttribute("MusicUrl") == axWMusicPlayer.currentMedia.sourceURL)
                    {
                        int likecount = Convert.ToInt32(xeLike.GetAttribute("LikeCount")) + 1;
                        xeLike.SetAttribute("LikeCount", likecount.ToString());
                    }
                }
                xmldocForLike.Save(xmlfile);
            }
        }
        #endregion
        #region 鼠标点击事件控制进度条
        /// <summary>
        /// Seeks to the clicked fraction of the 170-pixel track: clicking at x = 85 on a 240 s song
        /// sets the position to 85 × 240 / 170 = 120 s.
        /// </summary>
        private void pictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && axWMusicPlayer.currentMedia != null)
            {
                axWMusicPlayer.Ctlcontrols.currentPosition = e.X * axWMusicPlayer.currentMedia.duration / 170;
            }
        }
        /// <summary>
        /// Clicks on the filled part of the bar seek the same way, with x measured from
        /// userControl11's own left edge and with any mouse button.
        /// </summary>
        private void userControl11_MouseDown(object sender, MouseEventArgs e)
        {
            if (axWMusicPlayer.currentMedia != null)
            {
                axWMusicPlayer.Ctlcontrols.currentPosition = e.X * axWMusicPlayer.currentMedia.duration / 170;
            }
        }
        #endregion
        #region ContextMenu菜单的选项
        private void 上一曲UToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.axWMusicPlayer.Ctlcontrols.previous();
        }
        private void 下一曲NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.axWMusicPlayer.Ctlcontrols.next();
        }
        /// <summary>
        /// Both menu items call the toggling PlayControl; their Enabled states leave only the
        /// meaningful one clickable.
        /// </summary>
        private void 播放PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PlayControl();
        }
        private void 暂停SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PlayControl();
        }
        #endregion
        #region 换肤
        /// <summary>
        /// Each skin item sets the form background and the skin folder, then reloads the button
        /// faces and checks only its own menu item. The folder must be set first, because
        /// SetBtnWhite and SetBtnBlack both read changeBackPath.
        /// </summary>
        private void 默认DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.BackgroundImage = Image.FromFile(PathBase + "/Images/ALLbackimages.png");
            this.changeBackPath = "black/";
            SetBtnBlack();
            SetItemCheck(true, false, false, false, false, false, false);
        }
        private void 木质WToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.BackgroundImage = Image.FromFile(PathBase + "/Images/ALLbackimages1.png");
            this.changeBackPath = "white/";
            SetBtnWhite();
            SetItemCheck(false, true, false, false, false, false, false);
        }
        private void 天空TToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.BackgroundImage = Image.FromFile(PathBase + "/Images/ALLbackimages2.png");
            this.changeBackPath = "white/";
            SetBtnWhite();
            SetItemCheck(false, false, true, false, false, false, false);
        }
        private void 纹理LToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.BackgroundImage = Image.FromFile(PathBase + "/Images/ALLbackimages3.png");
            this.changeBackPath = "white/";
            SetBtnWhite();
            SetItemCheck(false, false, false, true, false, false, false);
        }
        private void 宇宙EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.BackgroundImage = Image.FromFile(PathBase + "/Images/ALLbackimages4.png");
            this.changeBackPath = "white/";
            SetBtnWhite();
            SetItemCheck(false, false, false, false, true, false, false);
        }
        private void 梦幻BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.BackgroundImage = Image.FromFile(PathBase + "/Images/ALLbackimages5.png");
            this.changeBackPath = "white/";
            SetBtnWhite();
            SetItemCheck(false, false, false, false, false, true, false);
        }
        private void 抽象AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.BackgroundImage = Image.FromFile(PathBase + "/Images/ALLbackimages6.png");
            this.changeBackPath = "white/";
            SetBtnWhite();
            SetItemCheck(false, false, false, false, false, false, true);
        }
        /// <summary>
        /// Releasing Space while the form has input toggles play and pause through PlayControl.
        /// </summary>
        private void MiniMusicPlayer_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                PlayControl();
            }
        }
        /// <summary>
        /// Loads the rest-state image of each of the five buttons from the current skin folder,
        /// using playImage_on so a playing song keeps its pause face.
        /// </summary>
        private void SetBtnWhite()
        {
            btnPlay.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + playImage_on);
            btnPreview.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "preview_on.png");
            btnNext.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "next_on.png");
            btnFavorite.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "favorite_on.png");
            btnList.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "list_on.png");
        }
        /// <summary>
        /// Same loading as SetBtnWhite; the folder in changeBackPath alone decides which skin's
        /// images appear.
        /// </summary>
        private void SetBtnBlack()
        {
            btnPlay.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + playImage_on);
            btnPreview.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "preview_on.png");
            btnNext.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "next_on.png");
            btnFavorite.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "favorite_on.png");
            btnList.BackgroundImage = Image.FromFile(PathBase + "/Images/" + changeBackPath + "list_on.png");
        }
        /// <summary>
        /// Sets the check mark of the seven skin items from the arguments, in menu order.
        /// </summary>
        private void SetItemCheck(bool def, bool wood, bool sky, bool texture, bool universe, bool dream,bool abs)
        {
            this.默认DToolStripMenuItem.Checked = def;
            this.木质WToolStripMenuItem.Checked = wood;
            this.天空TToolStripMenuItem.Checked =sky;
            this.纹理LToolStripMenuItem.Checked = texture;
            this.宇宙EToolStripMenuItem.Checked = universe;
            this.梦幻BToolStripMenuItem.Checked = dream;
            this.抽象AToolStripMenuItem.Checked = abs;
        }
        #endregion
    }
}
