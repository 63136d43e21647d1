using UnityEngine;

/// <summary>
/// A cover of one colour over the view; with no renderer its colour and alpha are all there is.
/// </summary>
public class LevelLoadFade : MonoBehaviour
{
    public Color coverColor;
    private float fadeStart, fadeLength;
    private bool startOpaque;

    /// <summary>
    /// Fades the cover in from clear over fadeLength seconds, or out from opaque when startOpaque
    /// is set.
    /// </summary>
    public void FadeAndLoadLevel(Color color, float fadeLength, bool startOpaque)
    {
        coverColor = color;
        fadeStart = Time.time;
        this.fadeLength = fadeLength;
        this.startOpaque = startOpaque;
        Update();
    }

    void Update()
    {
        float t = Mathf.Clamp01((Time.time - fadeStart) / fadeLength);
        coverColor.a = startOpaque ? 1f - t : t;
    }
}
