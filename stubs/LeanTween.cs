// Stand-in for the LeanTween tweening package: move and scale a RectTransform to a target over a
// time, after a delay, along a plain ease curve, advanced each frame by a hidden behaviour. Own
// code, written from the callers in src/.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { linear, easeInOutSine, easeInSine, easeSpring }

public class LTDescr
{
    internal RectTransform target;
    internal bool scale;
    internal Vector3 from, to;
    internal float time, delay, elapsed;
    internal bool started;
    LeanTweenType ease;

    public LTDescr setDelay(float delay) { this.delay = delay; return this; }
    public LTDescr setEase(LeanTweenType ease) { this.ease = ease; return this; }

    Vector3 Value { get { return scale ? target.localScale : new Vector3(target.anchoredPosition.x, target.anchoredPosition.y, 0f); } }

    /// <summary>Advances by dt; true once it has ended on the target.</summary>
    internal bool Advance(float dt)
    {
        elapsed += dt;
        if (elapsed < delay) return false;
        if (!started) { started = true; from = Value; }
        float t = Math.Min(1f, (elapsed - delay) / time);
        Vector3 v = from + (to - from) * Curve(t);
        if (scale) target.localScale = v; else target.anchoredPosition = v;
        return t >= 1f;
    }

    float Curve(float t)
    {
        switch (ease)
        {
            case LeanTweenType.easeInOutSine: return (1f - (float)Math.Cos(Math.PI * t)) / 2f;
            case LeanTweenType.easeInSine: return 1f - (float)Math.Cos(Math.PI * t / 2f);
            case LeanTweenType.easeSpring: return 1f - (float)Math.Cos(Math.PI * 2.5f * t) * (1f - t) * (1f - t);
            default: return t;
        }
    }
}

public class LeanTween : MonoBehaviour
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();
    static LeanTween runner;

    public static LTDescr move(RectTransform rectTransform, Vector3 to, float time) { return Add(rectTransform, false, to, time); }
    public static LTDescr scale(RectTransform rectTransform, Vector3 to, float time) { return Add(rectTransform, true, to, time); }

    static LTDescr Add(RectTransform target, bool scale, Vector3 to, float time)
    {
        if (!runner) { tweens.Clear(); runner = new GameObject("~LeanTween").AddComponent<LeanTween>(); }
        var tween = new LTDescr { target = target, scale = scale, to = to, time = time };
        tweens.Add(tween);
        return tween;
    }

    void Update()
    {
        tweens.RemoveAll(t => t.Advance(Time.deltaTime));
    }
}
