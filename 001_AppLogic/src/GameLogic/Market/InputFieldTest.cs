/*
 * AddNumber writes the counter into the input field and then increments it, e.g. field "0" and
 * count 1; Handler shows the incremented count.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameLogic.Market
{
    public class InputFieldTest : MonoBehaviour {

        public InputField inputField;
        public Text txt;

        int count;

        void Awake()
        {
            
        }

        public void AddNumber()
        {
            inputField.text = (count++).ToString();
        }

        public void Handler()
        {
            txt.text = count.ToString();
        }
    }
}
