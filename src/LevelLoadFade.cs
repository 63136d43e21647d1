using UnityEngine;

/// <summary>
/// A cover of one colour over the view; with no renderer its colour and alpha are all there is.
/// </summary>
public class LevelLoadFade : MonoBehaviour
{
    public Color coverColor;
    private float fadeStart, fadeLength;

    /// <summary>
    /// Fades the cover in from clear over fadeLength seconds.
    /// </summary>
    public void FadeAndLoadLevel(Color color, float fadeLength, bool startOpaque)
    {
        coverColor = color;
        fadeStart = Time.time;
        this.fadeLength = fadeLength;
        Update();
    }

    void Update()
    {
        coverColor.a = Mathf.Clamp01((Time.time - fadeStart) / fadeLength);
    }
}
