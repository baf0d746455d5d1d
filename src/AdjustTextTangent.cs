/*
 * For each triangle in a UI mesh, finds the smallest and largest uv0 of its three vertices. It
 * writes that box into every vertex's tangent as (minU, minV, maxU, maxV), then rebuilds the mesh
 * from the edited stream.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;

//用于检测顶点属性传输

public class AdjustTextTangent : BaseMeshEffect
{
    protected AdjustTextTangent()
    {

    }

    public override void ModifyMesh(VertexHelper _vh)
    {
        List<UIVertex> stream = new List<UIVertex>();
        _vh.GetUIVertexStream(stream);
        // The loop steps one whole triangle at a time, so a six-vertex quad stream yields two
        // separate uv boxes.
        for (int i = 0; i <= (stream.Count - 3); i += 3)
        {
            var lt = Vector2.Min(Vector2.Min(stream[i].uv0, stream[i + 1].uv0), stream[i + 2].uv0);
            var rb = Vector2.Max(Vector2.Max(stream[i].uv0, stream[i + 1].uv0), stream[i + 2].uv0);
            var tan = new Vector4(lt.x, lt.y, rb.x, rb.y);
            for (int j = 0; j < 3; j++)
            {
				var vertex = stream [i + j]; 
				vertex.tangent = tan; 
				stream [i + j] = vertex;
            }
        }

        _vh.Clear();
        _vh.AddUIVertexTriangleStream(stream);
    }
}
