using UnityEngine;

namespace Z
{
    /// <summary>
    /// Plays sounds once on the sound source; the background source carries the music.
    /// </summary>
    public class ZAudioManager : Singleton<ZAudioManager>
    {
        public AudioSource _BackgroundSource;
        public AudioSource _SoundSource;

        public float MusicVolume
        {
            get
            {
                return _BackgroundSource.volume;
            }
            set
            {
                _BackgroundSource.volume = value;
            }
        }

        public void PlaySound(AudioClip _Clip)
        {
            _SoundSource.clip = _Clip;
            _SoundSource.Play();
        }

        public AudioSource Get_backgroundSource()
        {
            return _BackgroundSource;
        }
    }
}
