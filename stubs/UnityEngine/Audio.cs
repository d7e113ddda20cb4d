// Stand-in for the engine's AudioSource, AudioClip, AudioListener, Animation and AnimationClip:
// the engine cannot be had here. They keep the state that the game sets and reads; nothing is
// heard or animated.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
        string playing;

        /// <summary>Plays the default clip.</summary>
        public void Play() { Play(clip.name); }

        public void Play(string animation) { playing = animation; }

        public bool IsPlaying(string name) { return playing == name; }
    }
}
