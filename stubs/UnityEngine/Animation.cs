/*
 * Stand-in for Unity's Animator and AnimationClip. Nothing animates: the Animator keeps the last
 * trigger and state asked for, and a clip has only its length.
 */
namespace UnityEngine
{
    public sealed class AnimationClip : Object
    {
        /// <summary>Stand-in only: set by the host in place of the clip's curves.</summary>
        public float length { get; set; }
    }

    public struct AnimatorTransitionInfo
    {
        public int nameHash { get; internal set; }
    }

    public sealed class Animator : Behaviour
    {
        public string lastTrigger { get; private set; }

        public void SetTrigger(string name) { lastTrigger = name; }

        public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layerIndex) { return new AnimatorTransitionInfo(); }

        public void Play(int stateNameHash, int layer, float normalizedTime) { }
    }
}
