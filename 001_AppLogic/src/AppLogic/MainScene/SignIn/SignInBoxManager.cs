/*
 * Holds the ordered list of box items that the main window pairs with the configured open days by
 * index.
 */
using UnityEngine;
using System.Collections.Generic;
using AppLogic.MainScene.Integral;

namespace AppLogic.MainScene.SignIn
{
    class SignInBoxManager : MonoBehaviour
    {
        public List<SignInBoxItem> boxList = new List<SignInBoxItem>();
        public RectTransform titleBg;

        public void SetItemPos()
        {
        }
    }
}
