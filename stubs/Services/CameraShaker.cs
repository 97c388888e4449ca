// A small working replacement for the EZCameraShake library, which can't be had here: shakes its
// object's local position around where it rests, rising over fadeIn and dying over fadeOut seconds.
using System.Collections.Generic;
using UnityEngine;

namespace EZCameraShake
{
    public class CameraShaker : MonoBehaviour
    {
        public static CameraShaker Instance;

        class Shake
        {
            public float magnitude, roughness, fadeIn, fadeOut, time, seed;
        }

        readonly List<Shake> shakes = new List<Shake>();
        Vector3 rest;

        void Awake()
        {
            Instance = this;
            rest = transform.localPosition;
        }

        public void ShakeOnce(float magnitude, float roughness, float fadeInTime, float fadeOutTime)
        {
            shakes.Add(new Shake { magnitude = magnitude, roughness = roughness, fadeIn = fadeInTime, fadeOut = fadeOutTime, seed = Random.Range(0f, 100f) });
        }

        void Update()
        {
            if (shakes.Count == 0) return;
            Vector3 offset = Vector3.zero;
            foreach (Shake s in shakes)
            {
                s.time += Time.deltaTime;
                float strength = s.time < s.fadeIn ? s.time / s.fadeIn : 1 - (s.time - s.fadeIn) / s.fadeOut;
                float phase = s.seed + s.time * s.roughness;
                offset += new Vector3(Mathf.Sin(phase * 7.1f), Mathf.Sin(phase * 5.3f + 1), 0) * (0.15f * s.magnitude * Mathf.Max(strength, 0));
            }
            shakes.RemoveAll(s => s.time >= s.fadeIn + s.fadeOut);
            transform.localPosition = rest + offset;
        }
    }
}
