/*
 * Combines the submeshes that share one material, lightmap index and layer into a single mesh on a
 * generated object with its own MeshFilter and MeshRenderer. Add records the batch on each
 * submesh, IsDirty reports pending show, hide or delete flags, and Rebuild drops deleted submeshes
 * and fills the combined mesh from the visible ones. Release destroys the generated object.
 */
using System.Collections.Generic;
using UnityEngine;

namespace calrivio.RealtimeBatching
{
	/// <summary>
	/// One combined mesh drawn with one material (and lightmap) for many static objects' submeshes:
	/// their vertices are taken to world space and their remapped indices offset into the combined
	/// buffers. Hidden submeshes are left out until shown again; Rebuild refreshes the mesh.
	/// </summary>
	public class RealtimeBatch
	{
		public readonly Material SourceMaterial;
		public readonly int LightmapIndex;
		public readonly int Layer;
		public readonly List<SubmeshInfo> Submeshes = new List<SubmeshInfo>();
		public GameObject BatchObject;
		public Mesh CombinedMesh;

		public RealtimeBatch(Material material, int lightmapIndex, int layer, Vector4 lightmapScaleOffset)
		{
			SourceMaterial = material;
			LightmapIndex = lightmapIndex;
			Layer = layer;
			BatchObject = new GameObject("RealtimeBatch_" + (material != null ? material.name : ""));
			BatchObject.layer = layer;
			CombinedMesh = new Mesh();
			CombinedMesh.name = BatchObject.name;
			BatchObject.AddComponent<MeshFilter>().sharedMesh = CombinedMesh;
			MeshRenderer renderer = BatchObject.AddComponent<MeshRenderer>();
			renderer.sharedMaterial = material;
			renderer.lightmapIndex = lightmapIndex;
			renderer.lightmapScaleOffset = lightmapScaleOffset;
		}

		public bool Accepts(SubmeshInfo submesh)
		{
			GameObjectInfo info = submesh.ParentGameObject;
			// Materials are compared by reference; the three keys are fixed at construction, so a
			// submesh whose key differs needs a separate batch.
			return submesh.SourceMaterial == SourceMaterial && info.LightmapIndex == LightmapIndex && info.Layer == Layer;
		}

		public void Add(SubmeshInfo submesh)
		{
			submesh.TargetBatch = this;
			submesh.IsBatched = true;
			Submeshes.Add(submesh);
		}

		/// <summary>True when a submesh has to be shown, hidden or removed.</summary>
		public bool IsDirty()
		{
			foreach (SubmeshInfo submesh in Submeshes)
			{
				if (submesh.NeedToDelete || submesh.NeedToHide || submesh.NeedToShow)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>Drops deleted submeshes and rebuilds the combined mesh from the visible ones.</summary>
		public void Rebuild()
		{
			// Submeshes whose parent info has gone are dropped too, since their vertices can no
			// longer be read.
			Submeshes.RemoveAll(s => s.NeedToDelete || s.ParentGameObject == null);
			List<Vector3> vertices = new List<Vector3>();
			List<Vector3> normals = new List<Vector3>();
			List<Vector2> uv1 = new List<Vector2>();
			List<Vector2> uv2 = new List<Vector2>();
			List<int> indices = new List<int>();
			foreach (SubmeshInfo submesh in Submeshes)
			{
				GameObjectInfo info = submesh.ParentGameObject;
				if (!info.Visible)
				{
					// A start of -1 marks a submesh that has no place in the combined buffers.
					submesh.VertexStart_Combined = -1;
					submesh.VertexIndexStart_Combined = -1;
					continue;
				}
				info.GetVertexAttributes();
				// With two visible submeshes referencing 4 and 6 vertices, the second starts at 4,
				// so its local index 2 becomes combined index 6.
				submesh.VertexStart_Combined = vertices.Count;
				submesh.VertexIndexStart_Combined = indices.Count;
				foreach (int index in submesh.ReferencedVertices)
				{
					vertices.Add(info.LocalToWorldMatrix.MultiplyPoint3x4(info.Vertices[index]));
					// Missing normals fall back to up and missing UVs to zero, keeping all four
					// lists as long as the vertex list.
					normals.Add(index < info.Normals.Count ? info.LocalToWorldMatrix.MultiplyVector(info.Normals[index]).normalized : Vector3.up);
					uv1.Add(index < info.Uv1.Count ? info.Uv1[index] : Vector2.zero);
					uv2.Add(index < info.Uv2.Count ? info.Uv2[index] : Vector2.zero);
				}
				foreach (int index in submesh.SortedVertexIndices)
				{
					indices.Add(index + submesh.VertexStart_Combined);
				}
			}
			// Clearing first drops the old triangles before the vertex count changes.
			CombinedMesh.Clear();
			CombinedMesh.SetVertices(vertices);
			CombinedMesh.SetNormals(normals);
			CombinedMesh.SetUVs(0, uv1);
			CombinedMesh.SetUVs(1, uv2);
			CombinedMesh.SetTriangles(indices, 0);
			CombinedMesh.RecalculateBounds();
			// A batch with no visible triangles is hidden rather than drawn empty.
			BatchObject.SetActive(indices.Count > 0);
		}

		public void Release()
		{
			Submeshes.Clear();
			if (BatchObject != null)
			{
				Object.Destroy(BatchObject);
			}
			BatchObject = null;
			CombinedMesh = null;
		}
	}
}
