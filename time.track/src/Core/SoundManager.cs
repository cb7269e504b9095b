/*
 * Plays one of four notification sounds, chosen when the object is built. The constructor creates
 * only the player that type needs, a Windows Media Player for the mp3 or a SoundPlayer for a wave
 * file. It also stores the type, so PlaySound later calls that same player.
 */
using System.Media;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WMPLib;

namespace time.track.Core
{
    public class SoundManager
    {
        private readonly SoundPlayer _myPlayer;
        private readonly WindowsMediaPlayer wplayer;
        private readonly SoundType _soundType;

        /// <summary>
        /// Native kernel32 Beep, which takes a frequency in hertz and a duration in milliseconds.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern bool Beep(int BeepFreq, int BeepDuration);

        public SoundManager(SoundType sound)
        {
            // Each type sets only one of the two player fields and the other stays null; an
            // undefined enum value leaves both null.
            switch (sound)
            {
                case SoundType.MOVIMENT:
                    wplayer = new WindowsMediaPlayer();
                    // This path is built from Application.StartupPath, like the wave files.
                    wplayer.URL = Application.StartupPath + @"\sound\sound.mp3";
                    break;
                case SoundType.EXCEPTION:
                    _myPlayer = new SoundPlayer(Application.StartupPath + @"\sound\exception.wav");
                    break;
                case SoundType.TRY_AGAIN:
                    _myPlayer = new SoundPlayer(Application.StartupPath + @"\sound\tryagain.wav");
                    break;
                case SoundType.TEMPERATURE:
                    _myPlayer = new SoundPlayer(Application.StartupPath + @"\sound\temperature.wav");
                    break;
            }
            _soundType = sound;
        }


        public void PlaySound()
        {
            switch (_soundType)
            {
                case SoundType.MOVIMENT:
                    wplayer.controls.play();
                    break;
                case SoundType.EXCEPTION:
                case SoundType.TEMPERATURE:
                case SoundType.TRY_AGAIN:
                    // SoundPlayer.Play returns at once and plays the sound on another thread.
                    _myPlayer.Play();
                    break;
            }
        }

        public enum SoundType
        {
            MOVIMENT = 1,
            EXCEPTION = 2,
            TRY_AGAIN = 3,
            TEMPERATURE = 4
        }
    }
}
