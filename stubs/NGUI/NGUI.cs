// Replacement for the NGUI widgets the scripts use: event listener, label, slider, UICamera, tweens and sprite animation.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);

    public VoidDelegate onClick;
    public BoolDelegate onPress;

    void OnClick() { if (onClick != null) onClick(gameObject); }
    void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
}

public class UILabel : MonoBehaviour
{
    public string text = "";
    public int fontSize = 20;
    /// <summary>
    /// Here the width comes from the text at half the font size per character, so 10 characters at
    /// size 20 give 100; in NGUI it is the widget's own dimension.
    /// </summary>
    public int width { get { return text.Length * fontSize / 2; } }
    public int height { get { return fontSize; } }
}

public class UISlider : MonoBehaviour
{
    float current;
    public float value { get { return current; } set { current = Mathf.Clamp(value, 0, 1); } }
}

public static class UICamera
{
    public static GameObject hoveredObject;
}

// Moves its value from `from` to `to` over duration seconds.
public abstract class UITweener : MonoBehaviour
{
    public Vector3 from, to = Vector3.one;
    public float duration = 1;
    float time;

    public void ResetToPlay()
    {
        time = 0;
        Set(from);
    }

    protected void Update()
    {
        time += Time.deltaTime;
        Set(from + (to - from) * Mathf.Clamp(time / duration, 0, 1));
    }

    protected abstract void Set(Vector3 value);
}

public class TweenScale : UITweener
{
    protected override void Set(Vector3 value) { transform.localScale = value; }
}

public class TweenPosition : UITweener
{
    protected override void Set(Vector3 value) { transform.localPosition = value; }
}

public class UISpriteAnimation : MonoBehaviour
{
    public int framesPerSecond = 30;
    public int frames = 1;
    public bool loop = true;
    float time;

    void Update() { time += Time.deltaTime; }
    public bool isPlaying { get { return loop || time < (float)frames / framesPerSecond; } }
}
