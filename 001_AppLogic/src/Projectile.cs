/*
 * Moves a Transform along a ballistic arc toward a target point. CalculateJumpSpeed turns
 * horizontal distance, horizontal speed and peak height into a start velocity and a vertical
 * acceleration. StartMove is a coroutine that waits, computes those values from the position at
 * that moment, then integrates them each frame until the object is gone or drops below y = 0.
 */
using UnityEngine;
using System.Collections;
using System;

public class Projectile
{
    /// <summary>
    /// 抛物线公式
    /// </summary>
    /// <param name="starTransform">开始抛物线的位置，以transform表示</param>
    /// <param name="target">目标坐标</param>
    /// <param name="speed">水平速度</param>
    /// <param name="height">最大高度</param>
    /// <param name="gravity">重力加速度</param>
    /// <param name="velocity">初速度，返回参数，这个参数是根据公式计算得到。</param>
    public static void CalculateJumpSpeed(Transform starTransform, Vector3 target, float speed, float height, out float gravity, out Vector3 velocity)
    {
        Vector3 startPos = starTransform.position;
        Vector3 delta = target - startPos;
        //抛物线上升与下降的总时长
        double totalTime = Mathf.Sqrt(delta.x * delta.x + delta.z * delta.z) / speed;

        //得到y轴投影
        double vy;
        double g;

        //如果目标的y值低于最大高度
        if (delta.y < height)
        {
            double startY = delta.y;
            double endY = height;
            // Solves for g so the arc peaks at height above the start. With delta (10,0,0), speed
            // 5 and height 2, totalTime is 2, a is 1, bBefore2ac is 4 and b is 0, so g = -4 and vy
            // = 4, and the peak is 16/8 = 2.
            double a = 0.25 * totalTime * totalTime;//1/4 * TotalTime^2
            double bBefore2ac = (2.0 * endY - startY);
            double b = Math.Pow(startY, 2) / Math.Pow(totalTime, 2);
            double bAfter2ac = bBefore2ac * bBefore2ac - 4.0 * a * b;
            // A negative discriminant is clamped to zero so Math.Sqrt cannot return NaN.
            if (bAfter2ac < 0.0)
            {
                bAfter2ac = 0;
            }

            g = (-bBefore2ac - Math.Sqrt(bAfter2ac)) / (2.0 * a);
            vy = (startY - 0.5 * g * totalTime * totalTime) / totalTime;
        }
        else
        {
            //半平面飞行
            g = 0.0;
            // At or above the peak height, the path is a straight line at constant velocity.
            vy = delta.y / totalTime;
        }

        //得到x轴z轴的速度
        Vector3 deltaNormalized = new Vector3(delta.x, 0f, delta.z).normalized;
        // Only the XZ direction is normalized, so the horizontal speed equals speed.
        velocity = new Vector3(deltaNormalized.x * speed, (float)vy, deltaNormalized.z * speed);
        gravity = (float)g;
    }

    /// <summary>
    /// 开始移动
    /// </summary>
    public static IEnumerator StartMove(
        float delay,
        Transform tfm,
        Vector3 targetVector3,
        float speed,
        float height,
        bool lockRotate)
    {
        Vector3 startPos = tfm.position;
        yield return new WaitForSeconds(delay);

        Vector3 velocity;
        float gravity;
        CalculateJumpSpeed(tfm, targetVector3, speed, height, out gravity, out velocity);

        while (true)
        {
            // The Unity null check also ends the loop once the object has been destroyed.
            if (tfm == null || tfm.position.y < 0.0f)
                break;
            Vector3 currPos = tfm.position;

            //y方向的速度要计算重力加速度
            velocity.y += gravity * Time.deltaTime;

            //模拟位移
            tfm.Translate(velocity * Time.deltaTime, Space.World);

            //物体的欧拉角旋转
            if (!lockRotate)
                tfm.rotation = Quaternion.LookRotation(velocity);

            yield return null;
        }
    }
}
