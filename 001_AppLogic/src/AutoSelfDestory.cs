/*
 * Adds each frame's time and destroys its GameObject once elapsed time exceeds LifeTime seconds.
 */
using UnityEngine;

public class AutoSelfDestory : MonoBehaviour
{
    public float LifeTime = 0.5f;

    private float _curTime = 0;

    void Start()
    {
        
    }

    void Update()
    {
        _curTime += Time.deltaTime;

        if (_curTime > LifeTime)
            Destroy(gameObject);
    }
}
