/*
 * Each frame, including in the editor, sets the world rotation to the camera rotation times the
 * object's starting local rotation.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Billboard : MonoBehaviour
{
    public Camera cameraMain;

    private Quaternion direction;

    void Awake()
    {
        cameraMain = Camera.main;
    }

    // Use this for initialization
    void Start()
    {
        // Saves the starting local rotation, component by component.
        direction.x = this.transform.localRotation.x;
        direction.y = this.transform.localRotation.y;
        direction.z = this.transform.localRotation.z;
        direction.w = this.transform.localRotation.w;

    }

    private void Update() // Should be LateUpdate, but doesn't apply to editor mode.
    {
        Camera cam = null;

        if (cameraMain != null)
        {
            cam = cameraMain;
        }
        else
        {
            // Falls back to the camera currently rendering; if there is none, the frame is
            // skipped.
            cam = Camera.current;
            if (!cam)
            {
                return;
            }
        }
        this.transform.rotation = cam.transform.rotation * direction;
    }
}
