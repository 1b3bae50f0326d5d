/*
 * A ScriptableObject asset of per-unit tuning values shown under Inspector headers, with defaults
 * such as 30 max HP and a one-second attack interval.
 */
using UnityEngine;

/// <summary>
/// 角色状态描述
/// </summary>
public class StatInfo : ScriptableObject
{
    [Header("占地半径范围")]
    public float UnitRadius;

    [Header("最大生命值")]
    public float maxHp = 30;

    [Header("移动速度")]
    public float speed = 2;

    [Header("攻击距离")]
    public float attackDistance = 2;

    [Header("伤害值")]
    public float damage = 10;

    [Header("死亡延迟")]
    public float destoryDelay = 1.5f;

    [Header("攻击间隔，单位秒数")]
    public float attackInterval = 1.0f;

    [Header("无人区的移动加速倍数")]
    public float runSpeedUp = 5f;
}
