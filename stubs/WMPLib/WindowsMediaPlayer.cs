// Stands in for WMPLib, the COM interop of Windows Media Player (not served here), as the back office's
// Core/SoundManager uses it: a player given a file (URL) and told to play it (controls.play()). It plays
// no sound; it keeps what it is told: its file, its play state, and the files the players were told to play.
using System.Collections.Generic;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsPlaying = 3,
        wmppsReady = 10
    }

    public class WindowsMediaPlayer
    {
        private static readonly List<string> played = new List<string>();
        private string url;

        public WindowsMediaPlayer()
        {
            controls = new IWMPControls(this);
        }

        /// <summary>
        /// The files the players of this process were told to play, in order.
        /// </summary>
        public static IList<string> Played
        {
            get { lock (played) return played.ToArray(); }
        }

        public string URL
        {
            get { return url; }
            set
            {
                url = value;
                playState = string.IsNullOrEmpty(value) ? WMPPlayState.wmppsUndefined : WMPPlayState.wmppsReady;
            }
        }

        public WMPPlayState playState { get; internal set; }

        public IWMPControls controls { get; }

        internal void Play()
        {
            if (string.IsNullOrEmpty(url))
                return;
            playState = WMPPlayState.wmppsPlaying;
            lock (played) played.Add(url);
        }
    }

    public class IWMPControls
    {
        private readonly WindowsMediaPlayer player;

        internal IWMPControls(WindowsMediaPlayer player)
        {
            this.player = player;
        }

        public void play()
        {
            player.Play();
        }
    }
}
