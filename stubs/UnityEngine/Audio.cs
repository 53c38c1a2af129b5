/*
 * Stand-in for Unity's audio: AudioClip, AudioSource and AudioMixer. Nothing is heard; each Play,
 * and each Stop of a playing source, prints a line with the clip's name, so a run shows what
 * would be heard. A non-looping clip stops playing once its length has passed.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    public sealed class AudioSource : Behaviour
    {
        bool playing;
        float startedAt;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool mute { get; set; }
        public float volume { get; set { field = Mathf.Clamp01(value); } } = 1f;

        public bool isPlaying
        {
            get { return playing && clip != null && (loop || Time.realtimeSinceStartup - startedAt < clip.length); }
        }

        public void Play()
        {
            if (clip == null) return;
            playing = true;
            startedAt = Time.realtimeSinceStartup;
            Console.WriteLine("[Audio] play " + clip.name + " on " + gameObject.name + (mute ? " (muted)" : " at volume " + volume));
        }

        public void Stop()
        {
            if (isPlaying) Console.WriteLine("[Audio] stop " + clip.name + " on " + gameObject.name);
            playing = false;
        }
    }
}

namespace UnityEngine.Audio
{
    public sealed class AudioMixer : Object
    {
        readonly Dictionary<string, float> exposed = new Dictionary<string, float>();

        /// <summary>Stand-in only: a mixer exposing the named parameters.</summary>
        public AudioMixer(params string[] parameters)
        {
            foreach (string p in parameters) exposed[p] = 0f;
        }

        /// <summary>False, and nothing set, for a parameter the mixer does not expose.</summary>
        public bool SetFloat(string name, float value)
        {
            if (!exposed.ContainsKey(name)) return false;
            exposed[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value) { return exposed.TryGetValue(name, out value); }
    }
}
