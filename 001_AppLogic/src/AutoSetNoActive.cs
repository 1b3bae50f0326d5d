using UnityEngine;

[ExecuteInEditMode]
public class AutoSetNoActive : MonoBehaviour
{
    public float LifeTime = 0.5f;
    public float CurTime;
    void Start()
    {
        // Start runs once per component, so reactivating the object does not reset CurTime here;
        // OnEnable resets it each time the object becomes active.
        CurTime = 0;
    }
    void OnEnable()
    {
        CurTime = 0;
    }
    void Update()
    {
        UpdateActive();
    }
    public void UpdateActive()
    {
        CurTime += Time.deltaTime;
        if (CurTime > LifeTime)
        {
            gameObject.SetActive(false);
        }
    }
}
