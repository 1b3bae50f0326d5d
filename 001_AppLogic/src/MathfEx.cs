using System;

/// <summary>
///  Mathf 扩展类: easing curves from start to end at val (0..1). Called each frame with the
/// current position as start, they move it a step closer to end.
/// </summary>
public static class MathfEx
{
    /// <summary>
    /// 渐出
    /// </summary>
    public static float EaseOutSine(float start, float end, float val)
    {
        return (end - start) * (float)Math.Sin(val * (Math.PI * 0.5)) + start;
    }

    /// <summary>
    /// 弹簧: overshoots, then settles on end.
    /// </summary>
    public static float Spring(float start, float end, float val)
    {
        val = Math.Clamp(val, 0f, 1f);
        val = (float)(Math.Sin(val * Math.PI * (0.2f + 2.5f * val * val * val)) * Math.Pow(1f - val, 2.2f) + val) * (1f + (1.2f * (1f - val)));
        return start + (end - start) * val;
    }
}
