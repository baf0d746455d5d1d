using System.Collections.Generic;
using UnityEngine;

namespace calrivio.RealtimeBatching
{
	/// <summary>
	/// Batches static scene objects at run time: AddGameObject moves an object's submeshes into one
	/// RealtimeBatch per material, lightmap and layer and hides its own renderer; each frame the
	/// objects are culled by layer and by their distance (on the ground plane) from the camera's
	/// focus, and the batches whose content changed are rebuilt.
	/// </summary>
	public class RealtimeBatchManager : MonoBehaviour
	{
		public static RealtimeBatchManager Me { get; private set; }

		/// <summary>Layers drawn at all.</summary>
		public int CullingLayerMask = -1;
		/// <summary>Per layer, the squared distance beyond which objects are culled; 0 never culls.</summary>
		public float[] LayerCullDistances = new float[32];
		/// <summary>The ground-plane (x, z) point culling distances are measured from.</summary>
		public Vector2 CameraFocusPosition;

		private readonly List<RealtimeBatch> m_Batches = new List<RealtimeBatch>();

		void Awake()
		{
			Me = this;
		}

		void OnDestroy()
		{
			if (Me == this)
			{
				Me = null;
			}
			foreach (RealtimeBatch batch in m_Batches)
			{
				batch.Release();
			}
			m_Batches.Clear();
		}

		/// <summary>Batches the object; false (and it stays as it is) when it has no mesh and materials to batch.</summary>
		public bool AddGameObject(GameObject go)
		{
			int id = go.GetInstanceID();
			if (GameObjectInfo.s_BatchedGameObjects.ContainsKey(id))
			{
				return true;
			}
			if (!GameObjectInfo.CanBeBatched(go))
			{
				if (!GameObjectInfo.s_IsolatedGameObjects.Contains(id))
				{
					GameObjectInfo.s_IsolatedGameObjects.Add(id);
				}
				return false;
			}
			GameObjectInfo info = new GameObjectInfo(go);
			GameObjectInfo.s_BatchedGameObjects.Add(id, info);
			info.GetVertexAttributes();
			info.UpdateCullStatus();
			foreach (SubmeshInfo submesh in info.SubmeshList)
			{
				RealtimeBatch batch = m_Batches.Find(b => b.Accepts(submesh));
				if (batch == null)
				{
					batch = new RealtimeBatch(submesh.SourceMaterial, info.LightmapIndex, info.Layer, info.LightmapScaleOffset);
					m_Batches.Add(batch);
				}
				batch.Add(submesh);
				batch.Rebuild();
			}
			go.GetComponent<Renderer>().enabled = false;
			return true;
		}

		/// <summary>Takes the object out of its batches and shows its own renderer again.</summary>
		public void RemoveGameObject(GameObject go)
		{
			GameObjectInfo info;
			if (!GameObjectInfo.s_BatchedGameObjects.TryGetValue(go.GetInstanceID(), out info))
			{
				return;
			}
			info.BeingDelete = true;
			List<SubmeshInfo> submeshes = new List<SubmeshInfo>(info.SubmeshList);
			foreach (RealtimeBatch batch in m_Batches)
			{
				if (batch.IsDirty())
				{
					batch.Rebuild();
				}
			}
			foreach (SubmeshInfo submesh in submeshes)
			{
				if (submesh != null && submesh.ParentGameObject != null)
				{
					submesh.Release();
				}
			}
			info.Release();
			Renderer renderer = go.GetComponent<Renderer>();
			if (renderer != null)
			{
				renderer.enabled = true;
			}
		}

		void LateUpdate()
		{
			Camera cam = CameraController.mainCamera;
			if (cam != null)
			{
				Vector3 pos = cam.transform.position;
				CameraFocusPosition = new Vector2(pos.x, pos.z);
			}
			foreach (GameObjectInfo info in GameObjectInfo.s_BatchedGameObjects.Values)
			{
				info.UpdateCullStatus();
			}
			foreach (RealtimeBatch batch in m_Batches)
			{
				if (batch.IsDirty())
				{
					batch.Rebuild();
				}
			}
		}
	}
}
