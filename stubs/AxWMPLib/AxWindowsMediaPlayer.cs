/*
 * Stand-in for the Windows Media Player ActiveX control (AxWMPLib / WMPLib), which cannot be had
 * outside Windows. It holds only the members the player form calls. Playlists, modes, positions
 * and play states are computed for real from the files (tags and duration read with TagLibSharp)
 * and the clock, but no sound is made: it stands in for the player and its audio device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined,
        wmppsStopped,
        wmppsPaused,
        wmppsPlaying,
        wmppsWaiting,
        wmppsMediaEnded,
        wmppsTransitioning,
        wmppsReady
    }

    /// <summary>
    /// One song: its tags and duration are read when it is made; a file that cannot be read keeps
    /// its file name and a zero duration.
    /// </summary>
    public class Media
    {
        private string author = "";

        public Media(string url)
        {
            sourceURL = url;
            name = Path.GetFileNameWithoutExtension(url);
            Read();
        }

        public string name { get; private set; }
        public string sourceURL { get; private set; }
        public double duration { get; private set; }
        public string durationString { get { return Controls.Format(duration); } }

        public string getItemInfo(string item)
        {
            // Only "Author" gives a value in this stub. The WMP media object answers many
            // attribute names, such as Title or Album, from the file's tags.
            return item == "Author" ? author : "";
        }

        /// <summary>
        /// Reads the file's tags and duration again; false when it is missing or unreadable.
        /// </summary>
        internal bool Read()
        {
            try
            {
                using (TagLib.File file = TagLib.File.Create(sourceURL))
                {
                    if (!string.IsNullOrEmpty(file.Tag.Title))
                        name = file.Tag.Title;
                    author = file.Tag.FirstPerformer ?? "";
                    duration = file.Properties.Duration.TotalSeconds;
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public class Playlist
    {
        private readonly AxWMPLib.AxWindowsMediaPlayer player;
        internal readonly List<Media> Items = new List<Media>();

        internal Playlist(AxWMPLib.AxWindowsMediaPlayer player)
        {
            this.player = player;
        }

        public void appendItem(Media item)
        {
            Items.Add(item);
            player.ListChanged(this);
        }
    }

    public class Settings
    {
        private readonly Dictionary<string, bool> modes = new Dictionary<string, bool>();

        public int volume { get; set; }

        public void setMode(string mode, bool value)
        {
            modes[mode] = value;
        }

        internal bool Mode(string mode)
        {
            bool value;
            return modes.TryGetValue(mode, out value) && value;
        }
    }

    public class Controls
    {
        private readonly AxWMPLib.AxWindowsMediaPlayer player;

        internal Controls(AxWMPLib.AxWindowsMediaPlayer player)
        {
            this.player = player;
        }

        public double currentPosition
        {
            get { return player.Position; }
            set { player.Seek(value); }
        }

        public string currentPositionString { get { return Format(currentPosition); } }

        public void play() { player.Play(); }
        public void pause() { player.Pause(); }
        public void next() { player.Step(1); }
        public void previous() { player.Step(-1); }

        internal static string Format(double seconds)
        {
            int whole = (int)seconds;
            return string.Format("{0:00}:{1:00}", whole / 60, whole % 60);
        }
    }
}

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private readonly Random random = new Random();
        // Checks for the end of the playing song; runs only while playing.
        private readonly Timer endTimer = new Timer();
        private int index;
        private double startPosition;
        private DateTime startedAt;

        public AxWindowsMediaPlayer()
        {
            settings = new WMPLib.Settings();
            Ctlcontrols = new WMPLib.Controls(this);
            endTimer.Interval = 100;
            endTimer.Tick += delegate { CheckEnd(); };
        }

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;
        public event EventHandler ErrorEvent;

        /// <summary>
        /// Only stored here. AxHost applies the saved state to the ActiveX control, but nothing in
        /// this stub reads it.
        /// </summary>
        public AxHost.State OcxState { get; set; }
        public WMPLib.Settings settings { get; private set; }
        public WMPLib.Controls Ctlcontrols { get; private set; }
        public WMPLib.WMPPlayState playState { get; private set; }

        private WMPLib.Playlist playlist;
        public WMPLib.Playlist currentPlaylist
        {
            get { return playlist; }
            set
            {
                playlist = value;
                index = 0;
                startPosition = 0;
                SetState(value != null && value.Items.Count > 0 ? WMPLib.WMPPlayState.wmppsReady : WMPLib.WMPPlayState.wmppsUndefined);
            }
        }

        public WMPLib.Media currentMedia
        {
            get { return playlist != null && index < playlist.Items.Count ? playlist.Items[index] : null; }
        }

        public WMPLib.Playlist newPlaylist(string name, string url)
        {
            // Both arguments are ignored and the list starts empty and unnamed. The WMP method
            // names the new playlist and, given a URL, fills it from that playlist file.
            return new WMPLib.Playlist(this);
        }

        public WMPLib.Media newMedia(string url)
        {
            return new WMPLib.Media(url);
        }

        public void BeginInit() { }
        public void EndInit() { }

        internal void ListChanged(WMPLib.Playlist list)
        {
            if (list == playlist && playState == WMPLib.WMPPlayState.wmppsUndefined)
                SetState(WMPLib.WMPPlayState.wmppsReady);
        }

        internal double Position
        {
            get
            {
                if (playState != WMPLib.WMPPlayState.wmppsPlaying)
                    return startPosition;
                return Math.Min(startPosition + (DateTime.Now - startedAt).TotalSeconds, currentMedia.duration);
            }
        }

        internal void Seek(double seconds)
        {
            startPosition = seconds;
            startedAt = DateTime.Now;
        }

        internal void Play()
        {
            if (currentMedia == null || playState == WMPLib.WMPPlayState.wmppsPlaying)
                return;
            if (!currentMedia.Read())
            {
                if (ErrorEvent != null)
                    ErrorEvent(this, EventArgs.Empty);
                return;
            }
            startedAt = DateTime.Now;
            endTimer.Start();
            SetState(WMPLib.WMPPlayState.wmppsPlaying);
        }

        internal void Pause()
        {
            if (playState != WMPLib.WMPPlayState.wmppsPlaying)
                return;
            startPosition = Position;
            endTimer.Stop();
            SetState(WMPLib.WMPPlayState.wmppsPaused);
        }

        /// <summary>
        /// Moves by delta through the list, wrapping at both ends, or to a random song in shuffle
        /// mode; a playing song is followed by the new one playing.
        /// </summary>
        internal void Step(int delta)
        {
            if (currentMedia == null)
                return;
            int count = playlist.Items.Count;
            Load(settings.Mode("shuffle") ? random.Next(count) : (index + delta + count) % count);
        }

        private void Load(int newIndex)
        {
            bool playing = playState == WMPLib.WMPPlayState.wmppsPlaying;
            endTimer.Stop();
            index = newIndex;
            startPosition = 0;
            if (playing)
            {
                SetState(WMPLib.WMPPlayState.wmppsTransitioning);
                Play();
            }
        }

        private void CheckEnd()
        {
            if (playState != WMPLib.WMPPlayState.wmppsPlaying || Position < currentMedia.duration)
                return;
            endTimer.Stop();
            startPosition = 0;
            SetState(WMPLib.WMPPlayState.wmppsMediaEnded);
            int count = playlist.Items.Count;
            if (settings.Mode("shuffle"))
                index = random.Next(count);
            else if (index + 1 < count || settings.Mode("loop"))
                index = (index + 1) % count;
            else
            {
                SetState(WMPLib.WMPPlayState.wmppsStopped);
                return;
            }
            SetState(WMPLib.WMPPlayState.wmppsTransitioning);
            Play();
        }

        private void SetState(WMPLib.WMPPlayState state)
        {
            playState = state;
            if (PlayStateChange != null)
                PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent((int)state));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                endTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
