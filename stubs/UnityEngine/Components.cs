// Stand-in for the Unity engine (UnityEngine): the built-in components the scripts use. Nothing is drawn or
// played: each one keeps the state that the scripts set and read. Not a rebuild of Unity.
using System;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class CanvasGroup : Behaviour
    {
        float value = 1;

        /// <summary>Clamped to 0..1 as Unity does.</summary>
        public float alpha { get => value; set => this.value = Math.Clamp(value, 0f, 1f); }
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }

    public class Animator : Behaviour
    {
        string state;
        float normalizedTime;

        public float speed { get; set; } = 1;

        public void Play(string stateName) => Play(stateName, -1, 0);

        public void Play(string stateName, int layer, float normalizedTime)
        {
            state = stateName;
            this.normalizedTime = normalizedTime;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool mute { get; set; }
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission { get; set; }
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        /// <summary>Particles are not drawn here: an emitted burst only plays the system.</summary>
        public void Emit(int count) => isPlaying = true;
    }

    public class Camera : Behaviour
    {
        /// <summary>One world unit a pixel, looking along +z from the camera's position.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => transform.position + position;
    }
}
