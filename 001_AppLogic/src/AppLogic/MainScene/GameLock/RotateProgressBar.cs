/*
 * Rotates its transform about the z axis by speed degrees each frame, so the spin rate follows the
 * frame rate.
 */
using UnityEngine;

namespace AppLogic.MainScene.GameLock
{
    class RotateProgressBar : MonoBehaviour
    {
        public int speed = 3;
		
		void Update () 
        {
            transform.Rotate(Vector3.back * speed);
        }
    }
}
