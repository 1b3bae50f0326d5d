/*
 * Shakes its object's rotation around vec, scaled by shakeLevel, for shakeTime seconds every
 * intervalTime seconds of real time, so Time.timeScale does not affect it.
 */
using UnityEngine;

namespace AppLogic.MainScene.LotteryMap
{
    class ShakeBox : MonoBehaviour
    {
        public float shakeLevel = 10.0f;
        public float intervalTime = 1.0f;
        public float shakeTime = 0.5f;
        public Vector3 vec = Vector3.forward;

        private float lastTime;

		void Start()
		{
			lastTime = Time.realtimeSinceStartup;
		}

        void Update()
        {
            if (Time.realtimeSinceStartup - lastTime > intervalTime)
            {
                iTween.ShakeRotation(gameObject, vec * shakeLevel, shakeTime);
                lastTime = Time.realtimeSinceStartup;
            }
        }
    }
}
