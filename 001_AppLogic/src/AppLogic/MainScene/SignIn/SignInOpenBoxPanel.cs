/*
 * Shows the reward panel for an opened chest: the points gained, the box image and a tinted light.
 * While the panel is active, the light rotates half a degree each frame.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.SignIn
{
    class SignInOpenBoxPanel : MonoBehaviour
    {
        public ImageLoading img;
        public Image lightImg;
        public Button btn;
        public ObtainIntegral obtainIntegral;

        void Update()
        {
            lightImg.rectTransform.Rotate(Vector3.forward * .5f);
        }

        public void SetOpenBoxPanel(long integral,string path,Color color)
        {
            obtainIntegral.SetObtainIntegral(integral);
            img.SetImage(path);
            lightImg.color = color;
            gameObject.SetActive(true);
        }
    }
}
