/*
 * Spins rtFlower around z by nAddAngleEveryTime degrees for each fTimeInterval of game time. After
 * a long frame it applies several steps at once.
 */
using UnityEngine;

namespace MyGUI.GUICtrl
{
    public class CtrlWaitAni : MonoBehaviour
    {
        public RectTransform rtFlower;
        public int nAddAngleEveryTime = -5;
        public float fTimeInterval = 0.01f;

        float m_FLastChangeTime;
        private Vector3 m_vectRotate;
        void Awake()
        {
            m_vectRotate = new Vector3(0, 0, nAddAngleEveryTime);
            m_FLastChangeTime = Time.time;
        }

        void Update()
        {
            float fTime = Time.time - m_FLastChangeTime;
            if (fTime > fTimeInterval)
            { 
                int nOffsetNum=(int)(fTime/fTimeInterval);
                rtFlower.Rotate(m_vectRotate*nOffsetNum);
                // Leftover time is carried over, e.g. fTime 0.035 with interval 0.01 gives 3 steps
                // and keeps 0.005.
                m_FLastChangeTime = Time.time - (fTime - fTimeInterval*nOffsetNum);
            }
        }
    }
}
