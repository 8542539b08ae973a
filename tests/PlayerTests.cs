using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using WMPLib;
using Xunit;
using PlayState = WMPLib.WMPPlayState;

namespace MiniMusicPlayer.Tests
{
    public class PlayerTests : FormDriver
    {
        [Fact]
        public void Start_CreatesPlaylistFile_SortsByLikeCount_AndShowsWholeWindowWithTray()
        {
            // With no playlist file the form must create one holding an empty MusicList root,
            // leaving the player with nothing loaded.
            var empty = Start();
            var xml = new XmlDocument();
            xml.Load(XmlFile);
            Assert.NotNull(xml.SelectSingleNode("MusicList"));
            Assert.Equal(PlayState.wmppsUndefined, Player(empty).playState);
            // Disposed before the next Start so the second form reads the file written by Playlist
            // below.
            empty.Dispose();

            string a = Wav("a.wav", 1), b = Wav("b.wav", 1), c = Wav("c;5.wav", 1);
            // Like counts 2, 5 and 5.
            Playlist(a, 2, b, 5, c, 5);
            var form = Start();
            var player = Player(form);
            Assert.Equal(70, player.settings.volume);
            Assert.Equal(PlayState.wmppsReady, player.playState);
            var order = new[] { player.currentMedia.sourceURL, Next(player), Next(player) };
            // Songs come sorted by like count, highest first, with ties keeping file order: b (5)
            // and c (5) before a (2); c's semicolon-bearing name must still come back as its full
            // path.
            Assert.Equal(new[] { b, c, a }, order);
            // The window region must span the whole window, from the origin to its width and
            // height.
            Assert.Equal(new RectangleF(0, 0, form.Width, form.Height), form.Region.GetBounds(form.CreateGraphics()));
            Assert.NotNull(Get<PictureBox>(form, "picBoxConver").Image);
            var tray = Get<NotifyIcon>(form, "MynotifyIcon");
            Assert.True(tray.Visible);
            // The tray icon is shown with a ten-item context menu.
            Assert.Equal(10, tray.ContextMenuStrip.Items.Count);
        }

        [Fact]
        public void Start_PlaylistFileCannotBeCreated_ShowsErrorAndStartsEmpty()
        {
            // A directory at the playlist path makes creating the file fail, which must give
            // exactly one message box and an empty player.
            Directory.CreateDirectory(XmlFile);
            try
            {
                global::MiniMusicPlayer.MiniMusicPlayer form = null;
                var seen = Answer(DialogResult.OK, () => form = Start());
                Assert.Single(seen);
                Assert.Null(Player(form).currentMedia);
            }
            finally
            {
                // Removed so later tests can create the file again.
                Directory.Delete(XmlFile);
            }
        }

        private static string Next(AxWMPLib.AxWindowsMediaPlayer player)
        {
            // While not playing, the stub's next only moves the current index, so the URL can be
            // read at once.
            player.Ctlcontrols.next();
            return player.currentMedia.sourceURL;
        }

        [Fact]
        public void AddSongs_ThroughFileDialog_GoToPlaylistAndFile()
        {
            string a = Wav("a.wav", 1), b = Wav("b.wav", 1);
            var form = Start();
            // Clicking btnList opens the file dialog, which ChooseFiles answers with both paths.
            Dialogs(dialog => ChooseFiles(dialog, a, b), () => Get<Button>(form, "btnList").PerformClick());
            var xml = new XmlDocument();
            xml.Load(XmlFile);
            var songs = xml.SelectNodes("MusicList/MusicProperty").Cast<XmlElement>().ToList();
            Assert.Equal(new[] { a, b }, songs.Select(s => s.GetAttribute("MusicUrl")));
            // Names come from file names without extension, and new songs start with zero likes.
            Assert.Equal(new[] { "a", "b" }, songs.Select(s => s.GetAttribute("MusicName")));
            Assert.All(songs, s => Assert.Equal("0", s.GetAttribute("LikeCount")));
            Assert.Equal(a, Player(form).currentMedia.sourceURL);
            Assert.Equal(b, Next(Player(form)));
        }

        [Fact]
        public void AddSongs_NameWithoutDot_ShowsErrorAndSavesNothing()
        {
            string bare = Path.Combine(Dir, "bare");
            File.Copy(Wav("x.wav", 1), bare);
            var form = Start();
            // Only the dialog titled 添加歌曲 gets the file; any other dialog, the error box, is
            // answered OK.
            var seen = Dialogs(dialog => dialog.Text == "添加歌曲" ? ChooseFiles(dialog, bare) : DialogResult.OK,
                () => Get<Button>(form, "btnList").PerformClick());
            // Two dialogs: the file dialog and one error box for the name without a dot.
            Assert.Equal(2, seen.Count);
            var xml = new XmlDocument();
            xml.Load(XmlFile);
            Assert.Equal(0, xml.SelectSingleNode("MusicList").ChildNodes.Count);
        }

        [Fact]
        public void PlayPause_ByButtonSpaceAndTray_TogglesPlayerAndMenu()
        {
            Playlist(Wav("a.wav", 30), 0);
            var form = Start();
            var player = Player(form);
            // Playing must enable the tray's pause item and disable its play item.
            Get<Button>(form, "btnPlay").PerformClick();
            Assert.Equal(PlayState.wmppsPlaying, player.playState);
            Assert.True(Item(form, "暂停SToolStripMenuItem").Enabled);
            Assert.False(Item(form, "播放PToolStripMenuItem").Enabled);
            // Space toggles through the KeyUp handler, while volume and track keys go through
            // KeyDown.
            Call(form, "MiniMusicPlayer_KeyUp", new KeyEventArgs(System.Windows.Forms.Keys.Space));
            Assert.Equal(PlayState.wmppsPaused, player.playState);
            Assert.True(((ToolStripMenuItem)Item(form, "暂停SToolStripMenuItem")).Checked);
            Item(form, "播放PToolStripMenuItem").PerformClick();
            // The tray play item resumes from pause.
            Assert.Equal(PlayState.wmppsPlaying, player.playState);
        }

        [Fact]
        public void Play_WithEmptyList_ShowsListEmptyMessage()
        {
            var form = Start();
            // Play with no songs must show only the empty-list message and leave the play item
            // usable.
            var seen = Answer(DialogResult.OK, () => Get<Button>(form, "btnPlay").PerformClick());
            Assert.Equal(new[] { "当前播放列表无歌曲，请点击添加按钮添加歌曲。" }, seen);
            Assert.True(Item(form, "播放PToolStripMenuItem").Enabled);
        }

        [Fact]
        public void PlaybackDisplay_ShowsNameTrayTextTimeAndBar_ThenResetsWhenStopped()
        {
            string path = Wav("song.wav", 240);
            using (var file = TagLib.File.Create(path))
            {
                // The 13-character title is long enough for the name label to cut it, and the
                // 60-character performer pushes the tray text past 63 characters.
                file.Tag.Title = "一首名字很长很长的歌曲标题";
                file.Tag.Performers = new[] { new string('歌', 60) };
                file.Save();
            }
            Playlist(path, 0);
            var form = Start();
            var player = Player(form);
            // Play then pause, so the stub position stays at whatever is seeked and the tick below
            // sees a fixed 60 s.
            Get<Button>(form, "btnPlay").PerformClick();
            Get<Button>(form, "btnPlay").PerformClick();
            player.Ctlcontrols.currentPosition = 60;
            Call(form, "timer1_Tick", EventArgs.Empty);
            // The label keeps the first 9 characters of the title and adds "...".
            Assert.Equal("一首名字很长很长的...", Get<Label>(form, "lblMusicName").Text);
            // Tray text is title, "---", performer, cut to its first 63 characters.
            Assert.Equal(("一首名字很长很长的歌曲标题---" + new string('歌', 60)).Substring(0, 63), Get<NotifyIcon>(form, "MynotifyIcon").Text);
            Assert.Equal("01:00 / 04:00", Get<Label>(form, "lblcurrenttime").Text);
            // At 60 of 240 s the bar is a quarter full; 42 fits a 170-pixel span (0.25 × 170 =
            // 42.5, truncated).
            Assert.Equal(42, Get<Control>(form, "userControl11").Width);
            Assert.Equal(26, new UCCurrentTime.UserControl1 { UCTime = 10 }.Width);
            Call(form, "lblMusicName_MouseMove", Mouse(MouseButtons.None, 1, 1));
            // Hovering the name shows the whole, uncut title as its tooltip.
            Assert.Equal("一首名字很长很长的歌曲标题", Get<ToolTip>(form, "toolTip1").GetToolTip(Get<Label>(form, "lblMusicName")));

            Get<Button>(form, "btnPlay").PerformClick();
            // Resumed play from 239.8 s reaches 240 s within about 0.2 s; with one song and no
            // loop the stub goes to stopped.
            player.Ctlcontrols.currentPosition = 239.8;
            Pump(() => player.playState == PlayState.wmppsStopped);
            Assert.Equal(PlayState.wmppsStopped, player.playState);
            // When stopped, the time label goes back to zero for both position and length.
            Assert.Equal("00:00 / 00:00", Get<Label>(form, "lblcurrenttime").Text);
        }

        [Fact]
        public void Seek_ByTrackOrBar_SetsClickedFractionOfDuration()
        {
            Playlist(Wav("a.wav", 240), 0);
            var form = Start();
            var player = Player(form);
            // Left click at x = 85 on the track seeks to 120 s of 240; 85/170 is one half.
            Call(form, "pictureBox2_MouseDown", Mouse(MouseButtons.Left, 85, 5));
            Assert.Equal(120, player.Ctlcontrols.currentPosition, 1);
            Call(form, "pictureBox2_MouseDown", Mouse(MouseButtons.Right, 17, 5));
            // A right click on the track does not seek, so the position stays at 120 s.
            Assert.Equal(120, player.Ctlcontrols.currentPosition, 1);
            Call(form, "userControl11_MouseDown", Mouse(MouseButtons.Right, 17, 5));
            // The bar does seek on a right click: 17/170 of 240 s is 24 s.
            Assert.Equal(24, player.Ctlcontrols.currentPosition, 1);
        }

        [Fact]
        public void PreviousNext_ByButtonsTrayAndKeys_MoveThroughList()
        {
            string a = Wav("a.wav", 5), b = Wav("b.wav", 5), c = Wav("c.wav", 5);
            Playlist(a, 0, b, 0, c, 0);
            var form = Start();
            var player = Player(form);
            // Starting at a, each step moves by one: b, then c with Ctrl+Alt+Right, back to b from
            // the tray, then a with Ctrl+Alt+Left.
            Get<Button>(form, "btnNext").PerformClick();
            Assert.Equal(b, player.currentMedia.sourceURL);
            Keys(form, System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Right);
            Assert.Equal(c, player.currentMedia.sourceURL);
            Item(form, "上一曲UToolStripMenuItem").PerformClick();
            Assert.Equal(b, player.currentMedia.sourceURL);
            Keys(form, System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Left);
            Assert.Equal(a, player.currentMedia.sourceURL);
            Item(form, "下一曲NToolStripMenuItem").PerformClick();
            // After the tray's next moves to b, btnPreview steps back to a.
            Get<Button>(form, "btnPreview").PerformClick();
            Assert.Equal(a, player.currentMedia.sourceURL);
        }

        [Fact]
        public void Favourite_AddsLikeCount_AndNextStartPlaysItFirst()
        {
            string a = Wav("a.wav", 5), b = Wav("b.wav", 5);
            Playlist(a, 0, b, 0);
            var form = Start();
            Get<Button>(form, "btnNext").PerformClick();
            // Likes the current song b.
            Get<Button>(form, "btnFavorite").PerformClick();
            form.Dispose();
            var xml = new XmlDocument();
            xml.Load(XmlFile);
            // The file keeps its order a, b and only b's count rises, 0 to 1.
            Assert.Equal(new[] { "0", "1" }, xml.SelectNodes("MusicList/MusicProperty").Cast<XmlElement>().Select(e => e.GetAttribute("LikeCount")));
            // The new form plays b first because it now has more likes.
            Assert.Equal(b, Player(Start()).currentMedia.sourceURL);
        }

        [Fact]
        public void Volume_CtrlAltUpDown_StepsByFiveWithinZeroToHundred()
        {
            var form = Start();
            var player = Player(form);
            var up = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Up;
            var down = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Down;
            // Volume starts at 70 and each Ctrl+Alt+Up adds 5, giving 75.
            Keys(form, up);
            Assert.Equal(75, player.settings.volume);
            for (int i = 0; i < 10; i++)
                Keys(form, up);
            // Ten more steps would reach 125, but volume stops at 100.
            Assert.Equal(100, player.settings.volume);
            for (int i = 0; i < 25; i++)
                Keys(form, down);
            // Twenty-five steps down from 100 would reach -25, but volume stops at 0.
            Assert.Equal(0, player.settings.volume);
        }

        [Fact]
        public void PlayModes_CheckOnlyThemselves_AndLoopGoesFromLastToFirst()
        {
            string a = Wav("a.wav", 1), b = Wav("b.wav", 1);
            Playlist(a, 0, b, 0);
            var form = Start();
            var player = Player(form);
            string[] modes = { "单曲循环ToolStripMenuItem", "全部循环ToolStripMenuItem", "顺序播放ToolStripMenuItem", "随机播放RToolStripMenuItem" };
            foreach (string mode in modes)
            {
                // Handler names follow the item names with Item replaced by Item_Click; after each
                // click only that mode's item is checked.
                Call(form, mode.Replace("Item", "Item_Click"), EventArgs.Empty);
                Assert.Equal(modes.Select(m => m == mode), modes.Select(m => ((ToolStripMenuItem)Item(form, m)).Checked));
            }
            Call(form, "顺序播放ToolStripMenuItem_Click", EventArgs.Empty);
            Call(form, "全部循环ToolStripMenuItem_Click", EventArgs.Empty);
            Get<Button>(form, "btnNext").PerformClick();
            // Playing the last song b in all-loop mode must wrap to a when it ends, one second
            // later, and keep playing.
            Get<Button>(form, "btnPlay").PerformClick();
            Pump(() => player.currentMedia.sourceURL == a);
            Assert.Equal(a, player.currentMedia.sourceURL);
            Assert.Equal(PlayState.wmppsPlaying, player.playState);
        }

        [Fact]
        public void PlayModes_InOrder_StopAfterLastSong()
        {
            string a = Wav("a.wav", 1), b = Wav("b.wav", 1);
            Playlist(a, 0, b, 0);
            var form = Start();
            var player = Player(form);
            // With no mode chosen, a and then b play once each and playback stops on b.
            Get<Button>(form, "btnPlay").PerformClick();
            Pump(() => player.playState == PlayState.wmppsStopped);
            Assert.Equal(PlayState.wmppsStopped, player.playState);
            Assert.Equal(b, player.currentMedia.sourceURL);
        }

        [Fact]
        public void Skins_SetBackgroundAndButtonFolder_AndHoverFacesFollow()
        {
            var form = Start();
            var preview = Get<Button>(form, "btnPreview");
            // The skin changes the form background and the button faces, checked here by the red
            // value of the top-left pixel.
            Call(form, "木质WToolStripMenuItem_Click", EventArgs.Empty);
            Assert.Equal(150, ((Bitmap)form.BackgroundImage).GetPixel(0, 0).R);
            Assert.Equal(240, ((Bitmap)preview.BackgroundImage).GetPixel(0, 0).R);
            // Hovering swaps the preview button to its hover face for the current skin.
            Call(form, "btnPreview_MouseEnter", EventArgs.Empty);
            Assert.Equal(190, ((Bitmap)preview.BackgroundImage).GetPixel(0, 0).R);
            // Only the chosen skin is checked among the seven.
            Assert.Equal(new[] { false, true, false, false, false, false, false }, Skins(form));
            Call(form, "默认DToolStripMenuItem_Click", EventArgs.Empty);
            // The default skin restores both the normal and the hover faces of that skin.
            Assert.Equal(20, ((Bitmap)preview.BackgroundImage).GetPixel(0, 0).R);
            Call(form, "btnPreview_MouseEnter", EventArgs.Empty);
            Assert.Equal(80, ((Bitmap)preview.BackgroundImage).GetPixel(0, 0).R);
            Assert.Equal(new[] { true, false, false, false, false, false, false }, Skins(form));
        }

        private static bool[] Skins(Form form)
        {
            return new[] { "默认D", "木质W", "天空T", "纹理L", "宇宙E", "梦幻B", "抽象A" }
                .Select(s => ((ToolStripMenuItem)Item(form, s + "ToolStripMenuItem")).Checked).ToArray();
        }

        [Fact]
        public void ShowHide_ByTrayDoubleClickAndMenu()
        {
            var form = Start();
            // Double-clicking the tray icon toggles the window; the show item is available only
            // while hidden and the hide item only while shown.
            Call(form, "MynotifyIcon_DoubleClick", EventArgs.Empty);
            Assert.False(form.Visible);
            Assert.True(Item(form, "显示主窗口DToolStripMenuItem").Available);
            Call(form, "显示主窗口DToolStripMenuItem_Click", EventArgs.Empty);
            Assert.True(form.Visible);
            Assert.False(Item(form, "显示主窗口DToolStripMenuItem").Available);
            Call(form, "隐藏主窗口HToolStripMenuItem_Click", EventArgs.Empty);
            Assert.False(form.Visible);
            Call(form, "MynotifyIcon_DoubleClick", EventArgs.Empty);
            Assert.True(form.Visible);
            Assert.True(Item(form, "隐藏主窗口HToolStripMenuItem").Available);
        }

        [Fact]
        public void Drag_MovesWindow_AndReleasePullsItBackIntoWorkingArea()
        {
            var form = Start();
            form.Location = new Point(100, 100);
            Call(form, "MiniMusicPlayer_MouseDown", Mouse(MouseButtons.Left, 10, 10));
            // Dragging from (10, 10) to (60, 30) moves the window by (50, 20): (100, 100) becomes
            // (150, 120).
            Call(form, "MiniMusicPlayer_MouseMove", Mouse(MouseButtons.Left, 60, 30));
            Assert.Equal(new Point(150, 120), form.Location);
            form.Location = new Point(-20, 5000);
            // On release a window outside the screen is pulled back: x -20 becomes 0 and y 5000
            // puts the bottom at the working area's height.
            Call(form, "MiniMusicPlayer_MouseUp", Mouse(MouseButtons.Left, 0, 0));
            Assert.Equal(new Point(0, Screen.GetWorkingArea(form).Height - form.Height), form.Location);
        }

        [Fact]
        public void Help_OpensHelpForm_ItemDisabledUntilOk()
        {
            var form = Start();
            bool disabledWhileOpen = false;
            var seen = Dialogs(dialog =>
            {
                // Read while the help dialog is open, to show the menu item is disabled then.
                disabledWhileOpen = !Item(form, "帮助HToolStripMenuItem").Enabled;
                return DialogResult.OK;
            }, () => Item(form, "帮助HToolStripMenuItem").PerformClick());
            // The help form has no msgbox_text field, so its caption is what Dialogs records.
            Assert.Equal(new[] { "帮助" }, seen);
            Assert.True(disabledWhileOpen);
            Assert.True(Item(form, "帮助HToolStripMenuItem").Enabled);
        }

        [Fact]
        public void TimedShutdown_LaterTimeAsksShutdownInSeconds_CancelAborts()
        {
            var form = Start();
            Item(form, "定时关机SToolStripMenuItem").PerformClick();
            // The start of the next minute, seconds zero; AddMinutes carries minute 59 into the
            // next hour. At 14:37:20 this gives 14:38:00, 40 s away.
            DateTime later = DateTime.Today.AddHours(DateTime.Now.Hour).AddMinutes(DateTime.Now.Minute + 1);
            var seen = Answer(DialogResult.OK, () => Enter(form, later.ToLongTimeString()));
            // Taken after the form has already computed its delay, so the form's value can only be
            // equal or up to about 2 s larger.
            int seconds = (int)(later - DateTime.Now).TotalSeconds;
            Assert.Equal(new[] { "成功设置定时关机，计算机将于“" + later.ToLongTimeString() + "”关机…… *︶︵︶*" }, seen);
            Assert.True(Item(form, "取消定时关机QToolStripMenuItem").Available);
            string[] asked = Shutdowns(1)[0].Split(' ');
            Assert.Equal(new[] { "-s", "-t" }, asked.Take(2));
            Assert.InRange(int.Parse(asked[2]), seconds, seconds + 2);
            Item(form, "取消定时关机QToolStripMenuItem").PerformClick();
            Assert.Equal("-a", Shutdowns(2)[1]);
            Assert.False(Item(form, "取消定时关机QToolStripMenuItem").Available);
        }

        [Fact]
        public void TimedShutdown_SameMinutePastBadAndEmpty_EachGetTheirAnswer()
        {
            var form = Start();
            var tray = Get<NotifyIcon>(form, "MynotifyIcon");
            Icon normal = tray.Icon;
            // A time in the current minute asks whether to shut down now; No does nothing and
            // leaves the tray icon unchanged.
            Assert.Equal(new[] { "你设定的关机时间是当前计算机时间，是否直接关机？" }, Answer(DialogResult.No, () => Enter(form, DateTime.Now.ToLongTimeString())));
            Assert.Same(normal, tray.Icon);
            // Yes asks for shutdown with no delay and changes the tray icon.
            Answer(DialogResult.Yes, () => Enter(form, DateTime.Now.ToLongTimeString()));
            Assert.Equal(new[] { "-s -t 0" }, Shutdowns(1));
            Assert.NotSame(normal, tray.Icon);
            // 00:00:00 is already past and 25:99 is not a time; each gives its own message and no
            // shutdown.
            Assert.Equal(new[] { "此时间已是过去时间，设定无效" }, Answer(DialogResult.OK, () => Enter(form, "00:00:00")));
            Assert.Equal(new[] { "日期格式不正确，请重新输入。" }, Answer(DialogResult.OK, () => Enter(form, "25:99")));
            // Opening the menu again shows the time box; an empty entry then hides it without any
            // message.
            Item(form, "定时关机SToolStripMenuItem").PerformClick();
            Assert.Empty(Answer(DialogResult.OK, () => Enter(form, "")));
            Assert.False(Item(form, "关机时间toolStripTextBox").Available);
            Assert.Single(Shutdowns(1));
        }

        [Fact]
        public void Exit_AsksForConfirmation_NoKeepsRunning()
        {
            var form = Start();
            // Exit asks for confirmation, and No keeps the form alive.
            var seen = Answer(DialogResult.No, () => Item(form, "退出EToolStripMenuItem").PerformClick());
            Assert.Equal(new[] { "确定退出迷你音乐播放器吗？" }, seen);
            Assert.False(form.IsDisposed);
            // Closing the window asks too; No keeps it shown and Yes closes and disposes it.
            Answer(DialogResult.No, form.Close);
            Assert.True(form.Visible);
            Answer(DialogResult.Yes, form.Close);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void PlayerError_OnMissingFile_ShowsReadErrorMessage()
        {
            string path = Wav("gone.wav", 1);
            Playlist(path, 0);
            var form = Start();
            // Removed after start so the stub's reread at play fails and raises its error event.
            File.Delete(path);
            var seen = Answer(DialogResult.OK, () => Call(form, "btnPlay_Click", EventArgs.Empty));
            // The form must answer with the read-error message and stay open.
            Assert.Equal(new[] { "读取歌曲错误，请重试！" }, seen);
            Assert.False(form.IsDisposed);
        }
    }
}
