// Stands in for Unity's AudioSource and AudioClip: there is no sound device, so a source only
// records the names of the clips it was asked to play.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        /// <summary> A blank placeholder clip of the given name; no sound data. </summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name };
        }
    }

    public class AudioSource : Behaviour
    {
        /// <summary> Names of the clips played, oldest first. </summary>
        public List<string> played = new List<string>();
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            played.Add(clip.name);
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            played.Add(oneShot.name);
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
