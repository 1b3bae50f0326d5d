/*
 * Splits a day count into ones, tens and hundreds digits, so 123 shows 1, 2 and 3; values of 1000
 * or more show only their last three digits.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.SignIn
{
    class SignInDayShow : MonoBehaviour
    {
        public Text oneText;
        public Text tenText;
        public Text hundredText;

        public void SetDayShow(int daycount)
        {
            oneText.text = (daycount % 10).ToString();
            tenText.text = ((daycount / 10) % 10).ToString();
            hundredText.text = ((daycount / 100) % 10).ToString();
        }
    }

}
