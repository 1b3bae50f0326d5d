/*
 * Singleton whose only member is a private Vector2 scroll position starting at zero.
 */
using UnityEngine;

public class GameMaster:Singleton<GameMaster>
{
    private Vector2 m_ScrollViewVector = Vector2.zero;

}
