/*
 * Declares an empty MonoBehaviour with no members.
 */
using UnityEngine;
using CppInterface;
using Network;
using DataConfig;
using MyGUI.CommonDlg;
using GameLogic.Login;


namespace GameLogic
{
    public class GameStart : MonoBehaviour
    {
    }
}
