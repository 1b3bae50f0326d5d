/*
 * On its first Update after Start, sets every child Renderer's material render queue to
 * RenderQueue and then disables itself.
 */
using UnityEngine;


public class RenderQueueModifier : MonoBehaviour
{

    public int RenderQueue = 3600;

    Renderer[] _renderers;

    void Start()
    {
        _renderers = GetComponentsInChildren<Renderer>();
    }

    void Update()
    {
        if (_renderers == null) return;

        for (int p = 0; p < _renderers.Length; ++p)
        {
            // Renderer.material gives each renderer its own material instance, so shared materials
            // are left unchanged.
            _renderers[p].material.renderQueue = RenderQueue;
        }

        enabled = false;
    }

}
