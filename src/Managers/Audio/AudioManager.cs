/*
 * Plays one-shot sound effects through a single serialized audio source. Awake publishes the
 * instance so other code can reach it through Instance.
 */
using UnityEngine;

namespace Managers.Audio
{
    public class AudioManager : MonoBehaviour
    {
        [SerializeField] private AudioSource _sfxSource;

        public static AudioManager Instance { get; private set; }

        private void Awake()
        {
            Instance = this;
        }

        public void PlaySFX(AudioClip clip)
        {
            _sfxSource.PlayOneShot(clip);
        }
    }
}
