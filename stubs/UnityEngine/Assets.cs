// Stand-in for Unity: audio, animation and art as state holders that play and draw nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class Texture : Object { }

    public class Sprite : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        /// <summary>
        /// One fixed Material lives in this field; Unity's material property gives an instance
        /// copied for this renderer on first use.
        /// </summary>
        public Material material = new Material();
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        internal int oneShots;

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;
        public void PlayOneShot(AudioClip clip, float volumeScale) => oneShots++;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    /// <summary>Its value stays within 0 to 1, as Unity's slider keeps it.</summary>
    public class Slider : Behaviour
    {
        float sliderValue;
        public float value { get => sliderValue; set => sliderValue = Mathf.Clamp01(value); }
    }

    /// <summary>Its value stays within 0 to 1, as Unity's scrollbar keeps it.</summary>
    public class Scrollbar : Behaviour
    {
        float barValue;
        public float value { get => barValue; set => barValue = Mathf.Clamp01(value); }
    }

    public class ScrollRect : Behaviour
    {
        public float verticalNormalizedPosition;
    }
}
