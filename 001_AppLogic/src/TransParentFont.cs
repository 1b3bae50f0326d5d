/*
 * Mesh effect that sets every vertex's alpha to 0 on its graphic, leaving the color channels
 * unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

class TransParentFont: BaseMeshEffect
{
    public override void ModifyMesh(VertexHelper vh)
    {
        for (int i = 0; i < vh.currentVertCount; ++i)
        {
            UIVertex vertex = new UIVertex();
            vh.PopulateUIVertex(ref vertex, i);
            vertex.color.a = 0;
            vh.SetUIVertex(vertex, i);
        }
    }
}
