/*
 * Declares GameLoginScene as a GUIBaseWindow subclass that adds no members.
 */
using CppMsg;
using UnityEngine;

namespace GameLogic.Login
{
    public class GameLoginScene : GUIBaseWindow
    {
    }
}
