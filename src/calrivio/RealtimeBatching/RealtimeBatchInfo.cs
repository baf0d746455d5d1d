/*
 * Captures per-GameObject mesh, lightmap, transform and culling data for realtime batching, with
 * one SubmeshInfo per non-null material slot. The GameObjectInfo constructor expects a Renderer
 * and a MeshFilter with a mesh, which CanBeBatched checks. Vertex attributes are copied lazily
 * into MemoryPool lists by GetVertexAttributes, and Visible combines layer, distance and explicit
 * flags. SubmeshInfo builds a compact, locally renumbered index list for its submesh and reports
 * through NeedToHide, NeedToShow and NeedToDelete what its batch should do with it. Release on
 * both types returns pooled lists and detaches the object from the static registries or from its
 * parent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace calrivio.RealtimeBatching
{
	/// <summary>
	/// 记录GameObject信息的类
	/// </summary>
	public class GameObjectInfo
	{
		/// <summary>
		/// 保存GameObject的InstanceID的列表
		/// </summary>
		static public List<int> s_IsolatedGameObjects = new List<int>();

		/// <summary>
		/// Keyed by InstanceID; Release removes the object from this dictionary and from
		/// s_IsolatedGameObjects.
		/// </summary>
		static public Dictionary<int, GameObjectInfo> s_BatchedGameObjects = new Dictionary<int, GameObjectInfo>();

		public int InstanceID;

		public string Name;

		public GameObject _GameObject;

		/// <summary>
		/// 可共享的Mesh
		/// </summary>
		public Mesh SourceMesh;

		/// <summary>
		/// 额外的顶点流
		/// </summary>
		public Mesh AdditionalVertexStreams;

		/// <summary>
		/// 顶点数据
		/// </summary>
		public List<Vector3> Vertices;
		
		public List<Vector3> Normals;
		
		public List<Vector4> Tangents;

		public List<Color> Colors;
		
		public List<Vector2> Uv1;

		public List<Vector2> Uv2;

		public List<Vector4> Uv3;

		public List<Vector4> Uv4;

		/// <summary>
		/// 本地空间到世界空间的变换矩阵
		/// </summary>
		public Matrix4x4 LocalToWorldMatrix;

		/// <summary>
		/// 标记父物体是否镜象
		/// </summary>
		public bool IsMirrored;

		/// <summary>
		/// 子网格列表
		/// </summary>
		public List<SubmeshInfo> SubmeshList;

		/// <summary>
		/// 用于距离剔除的位置参照点
		/// </summary>
		public Vector2 CenterPosition;

		/// <summary>
		/// 本物体所在的物体层级
		/// </summary>
		public int Layer;

		/// <summary>
		/// 1 << layer
		/// </summary>
		public int LayerMask;

		/// <summary>
		/// 标记这个实例对应的GameObject是否已经被从场景里面删除
		/// </summary>
		public bool BeingDelete;

		/// <summary>
		/// 本物体用到的lightmap索引
		/// </summary>
		public int LightmapIndex = -1;

		/// <summary>
		/// 本物体的lightmapScaleOffset
		/// </summary>
		public Vector4 LightmapScaleOffset = new Vector4(1, 1, 0, 0);


		/// <summary>
		/// 标记这个物体所在层级是否在剔除层级之内
		/// </summary>
		bool m_VisibleMask = true;

		/// <summary>
		/// 标记这个物体本身的距离是否在剔除范围内
		/// </summary>
		bool m_WithinCullDistance = true;

		/// <summary>
		/// 标记这个物体是否应该被显示
		/// </summary>
		bool m_Visible = true;

		public GameObjectInfo(GameObject gameObject)
		{
			InstanceID = gameObject.GetInstanceID();
			Name = gameObject.name;
			Layer = gameObject.layer;
			// Cached bit for layer tests, e.g. layer 8 gives 256.
			LayerMask = 1 << Layer;
			_GameObject = gameObject;

			// Renderer and MeshFilter are dereferenced without checks; these are the preconditions
			// CanBeBatched tests.
			Renderer renderer = gameObject.GetComponent<Renderer>();
			LightmapIndex = renderer.lightmapIndex;
			LightmapScaleOffset = renderer.lightmapScaleOffset;

			AdorningGroup group = gameObject.GetComponentInParent<AdorningGroup>();
			//记录Renderer位置
			if (group != null)
			{
				// Objects inside an AdorningGroup use the group's XZ position as their distance
				// reference, so its members share one point; others use the XZ of their renderer's
				// bounds centre.
				CenterPosition.x = group.position.x;
				CenterPosition.y = group.position.z;
			}
			else
			{
				var bounds = renderer.bounds;
				Vector3 center = bounds.center;
				CenterPosition.x = center.x;
				CenterPosition.y = center.z;
			}

			SourceMesh = gameObject.GetComponent<MeshFilter>().sharedMesh;

			MeshRenderer meshRenderer = renderer as MeshRenderer;
			if (meshRenderer != null)
			{
				AdditionalVertexStreams = meshRenderer.additionalVertexStreams;
			}

			//检查本物体是否发生了Mirror变化
			LocalToWorldMatrix = gameObject.transform.localToWorldMatrix;
			// The triple product of the rows of the upper 3x3 has the sign of its determinant, and
			// normalizing keeps that sign; a negative result, e.g. from scale (-1,1,1), means a
			// mirrored transform.
			Vector3 scaledAxisX = LocalToWorldMatrix.GetRow(0);
			Vector3 scaledAxisY = LocalToWorldMatrix.GetRow(1);
			Vector3 scaledAxisZ = LocalToWorldMatrix.GetRow(2);
			scaledAxisX.Normalize();
			scaledAxisY.Normalize();
			scaledAxisZ.Normalize();
			if (Vector3.Dot(Vector3.Cross(scaledAxisX, scaledAxisY), scaledAxisZ) < 0)
				IsMirrored = true;

			//检查有多少个submesh
			Material[] materials = renderer.sharedMaterials;
			// Slots beyond either the submesh count or the material count are ignored and null
			// materials are skipped, so SubmeshList can be shorter than the submesh count.
			int matCount = Mathf.Min(SourceMesh.subMeshCount, materials.Length);
			SubmeshList = new List<SubmeshInfo>();
			for (int iSub = 0; iSub < matCount; iSub++)
			{
				if (materials[iSub] != null)
				{
					SubmeshList.Add(new SubmeshInfo(this, iSub, materials[iSub]));
				}
			}
		}

		public void UpdateCullStatus()
		{
			// Visible reflects the manager's culling mask and focus position only as of the last
			// call to this method.
			m_VisibleMask = ((LayerMask & RealtimeBatchManager.Me.CullingLayerMask) != 0);

			// A zero entry disables distance culling for the layer; otherwise the squared XZ
			// distance is compared directly, so an entry of 100 keeps objects closer than 10
			// units.
			if (RealtimeBatchManager.Me.LayerCullDistances[Layer] == 0 ||
				Vector2.SqrMagnitude(CenterPosition - RealtimeBatchManager.Me.CameraFocusPosition) < RealtimeBatchManager.Me.LayerCullDistances[Layer])
			{
				m_WithinCullDistance = true;
			}
			else
			{
				m_WithinCullDistance = false;
			}
		}

		public bool Visible
		{
			get
			{
				// The setter changes only the explicit flag; the layer and distance flags come
				// from UpdateCullStatus.
				return m_Visible && m_VisibleMask && (m_WithinCullDistance == true);
			}

			set
			{
				m_Visible = value;
			}
		}

		static public bool CanBeBatched(GameObject gameObject)
		{
			Renderer renderer = gameObject.GetComponent<Renderer>();
			if (renderer == null)
				return false;

			if (renderer.sharedMaterials == null ||
				renderer.sharedMaterials.Length == 0)
				return false;

			MeshFilter filter = gameObject.GetComponent<MeshFilter>();
			if (filter == null)
				return false;

			if (filter.sharedMesh == null)
				return false;

			return true;
		}

		/// <summary>
		/// 析构时必须要调用，以释放内存
		/// </summary>
		public void Release()
		{
			ReleaseVertexAttributes();
			s_IsolatedGameObjects.Remove(InstanceID);
			s_BatchedGameObjects.Remove(InstanceID);
		}


		/// <summary>
		/// 拷贝网格数据到缓存里
		/// 返回值是地址的数量，用于计数
		/// </summary>
		public int GetVertexAttributes()
		{
			int addressCount = 0;

			// Attributes are copied only on the first call; later calls find Vertices set and
			// return 0 until ReleaseVertexAttributes clears them.
			if (Vertices == null)
			{
				//从内存池申请顶点属性缓存
				Vertices = MemoryPool<Vector3>.Alloc(SourceMesh.vertexCount);
				Normals = MemoryPool<Vector3>.Alloc(SourceMesh.vertexCount);
				Tangents = MemoryPool<Vector4>.Alloc();
				Colors = MemoryPool<Color>.Alloc();
				Uv1 = MemoryPool<Vector2>.Alloc();
				Uv2 = MemoryPool<Vector2>.Alloc();
				Uv3 = MemoryPool<Vector4>.Alloc();
				Uv4 = MemoryPool<Vector4>.Alloc();

				//先从额外顶点流拷贝数据
				if (AdditionalVertexStreams != null)
				{
					AdditionalVertexStreams.GetVertices(Vertices);
					AdditionalVertexStreams.GetNormals(Normals);
					AdditionalVertexStreams.GetTangents(Tangents);
					AdditionalVertexStreams.GetColors(Colors);
					AdditionalVertexStreams.GetUVs(0, Uv1);
					AdditionalVertexStreams.GetUVs(1, Uv2);
					AdditionalVertexStreams.GetUVs(2, Uv3);
					AdditionalVertexStreams.GetUVs(3, Uv4);
				}

				//再从本体拷贝数据
				if (Vertices.Count == 0) SourceMesh.GetVertices(Vertices);
				if (Normals.Count == 0) SourceMesh.GetNormals(Normals);
				if (Tangents.Count == 0) SourceMesh.GetTangents(Tangents);
				if (Colors.Count == 0) SourceMesh.GetColors(Colors);
				if (Uv1.Count == 0) SourceMesh.GetUVs(0, Uv1);
				if (Uv2.Count == 0) SourceMesh.GetUVs(1, Uv2);
				if (Uv3.Count == 0) SourceMesh.GetUVs(2, Uv3);
				if (Uv4.Count == 0) SourceMesh.GetUVs(3, Uv4);

				// The result is the total element count of all eight lists, e.g. 100 vertices with
				// normals and one UV set give 300.
				addressCount += Vertices.Count;
				addressCount += Normals.Count;
				addressCount += Tangents.Count;
				addressCount += Colors.Count;
				addressCount += Uv1.Count;
				addressCount += Uv2.Count;
				addressCount += Uv3.Count;
				addressCount += Uv4.Count;

				/////////////////////////////////////////////////////////////////////
				//使用了lightmap但没有第二套UV时，用第一套UV代替
				if (LightmapIndex != -1 && Uv2.Count == 0 && Uv1.Count != 0)
				{
					MemoryPool<Vector2>.Free(ref Uv2);
					Uv2 = Uv1;
				}
			}

			return addressCount;
		}

		public void ReleaseVertexAttributes()
		{
			MemoryPool<Vector3>.Free(ref Vertices);
			MemoryPool<Vector3>.Free(ref Normals);
			MemoryPool<Vector4>.Free(ref Tangents);
			MemoryPool<Color>.Free(ref Colors);
			MemoryPool<Vector2>.Free(ref Uv1);
			MemoryPool<Vector2>.Free(ref Uv2);
			MemoryPool<Vector4>.Free(ref Uv3);
			MemoryPool<Vector4>.Free(ref Uv4);
		}

		public bool IsBatched()
		{
			// An empty SubmeshList counts as batched, and a slot nulled by SubmeshInfo.Release
			// makes the result false.
			foreach (var subMeshInfo in SubmeshList)
			{
				if (subMeshInfo == null || subMeshInfo.IsBatched == false)
					return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Mesh的各个子网格的属性
	/// </summary>
	public class SubmeshInfo
	{
		/// <summary>
		/// 指向父物体的指针
		/// </summary>
		public GameObjectInfo ParentGameObject;

		/// <summary>
		/// 子网格的序号
		/// </summary>
		public int SubmeshIndex = -1;

		/// <summary>
		/// 当前材质
		/// </summary>
		public Material SourceMaterial;

		/// <summary>
		/// 父物体的顶点之中，被本subMesh所引用的顶点
		/// </summary>
		public List<int> ReferencedVertices;

		/// <summary>
		/// 用于排序的顶点索引
		/// </summary>
		public List<int> SortedVertexIndices;

		/// <summary>
		/// 被这个SubMesh引用的顶点数量
		/// </summary>
		public int VertexCount;

		/// <summary>
		/// 标记这个子物体是否已经被合并
		/// </summary>
		public bool IsBatched;

		/// <summary>
		/// 这个SubMesh属于哪个批次
		/// </summary>
		public RealtimeBatch TargetBatch;

		/// <summary>
		/// 在合并后的Mesh里面顶点的起始位置
		/// 初始默认为-1
		/// </summary>
		public int VertexStart_Combined = -1;

		/// <summary>
		/// 在合并后的Mesh里面顶点引用列表的起始位置
		/// 初始默认为-1
		/// </summary>
		public int VertexIndexStart_Combined = -1;

		/// <summary>
		/// 构造函数
		/// </summary>
		public SubmeshInfo(GameObjectInfo parent, int submeshIndex, Material material)
		{
			// An out-of-range index leaves ParentGameObject null, so the Need* properties report
			// false for this instance.
			if (submeshIndex >= parent.SourceMesh.subMeshCount)
			{
				Debug.LogError("[EditorOnly] 非法的submeshIndex（" + submeshIndex + "），这个物体只包含" + parent.SourceMesh.subMeshCount + "个submesh");
				return;
			}

			//初始化成员
			ParentGameObject = parent;
			SubmeshIndex = submeshIndex;
			SourceMaterial = material;

			//记录下这个SubMesh用到哪些顶点
			if (ParentGameObject.SourceMesh.subMeshCount > 1)
			{
				//分配索引缓存
				var indices = MemoryPool<int>.Alloc((int)ParentGameObject.SourceMesh.GetIndexCount(submeshIndex));
				ParentGameObject.SourceMesh.GetTriangles(indices, submeshIndex);

				//需要考虑基元之间共享顶点的情况，因此提取被引用的顶点列表，用于顶点相关属性的提取
				ReferencedVertices = MemoryPool<int>.Alloc(indices.Count);
				//重新编号后的索引列表
				SortedVertexIndices = MemoryPool<int>.Alloc(indices.Count);
				//Key是顶点序号；Value是ReferencedVertices中的索引
				var sorting = new Dictionary<int, int>();
				// Indices are renumbered in first-seen order: triangles 5,7,5,9,7,2 give
				// ReferencedVertices 5,7,9,2 and SortedVertexIndices 0,1,0,2,1,3, so only the
				// vertices this submesh uses need copying.
				int newIndex = 0;
				foreach (int index in indices)
				{
					int sortIdx;
					if (!sorting.TryGetValue(index, out sortIdx))
					{
						//记录引用顶点
						ReferencedVertices.Add(index);
						//记录最新的映射关系
						sortIdx = newIndex++;
						sorting.Add(index, sortIdx);
					}
					//更新顶点排序表
					SortedVertexIndices.Add(sortIdx);
				}

				MemoryPool<int>.Free(ref indices);
			}
			else if (ParentGameObject.SourceMesh.subMeshCount == 1)
			{
				// With a single submesh the original indices already address the whole vertex
				// range, so they are kept unchanged and every vertex is referenced.
				int indexCount = (int)ParentGameObject.SourceMesh.GetIndexCount(submeshIndex);
				SortedVertexIndices = MemoryPool<int>.Alloc(indexCount);
				ParentGameObject.SourceMesh.GetTriangles(SortedVertexIndices, submeshIndex);

				//只有一个submesh，引用全部顶点
				ReferencedVertices = MemoryPool<int>.Alloc(ParentGameObject.SourceMesh.vertexCount);
				for (int i = 0; i < ParentGameObject.SourceMesh.vertexCount; i++)
					ReferencedVertices.Add(i);
			}
			VertexCount = ReferencedVertices.Count;

			//如果发生mirror，记得在索引计算的时候也要翻转
			if (ParentGameObject.IsMirrored)
			{
				// Swapping the first two indices of each triangle reverses its winding, e.g. 0,1,2
				// becomes 1,0,2, to match the flip of a mirrored transform; the step of three
				// follows the triangle list layout.
				for (int i = 0; i < SortedVertexIndices.Count; i += 3)
				{
					var buffer = SortedVertexIndices[i];
					SortedVertexIndices[i + 0] = SortedVertexIndices[i + 1];
					SortedVertexIndices[i + 1] = buffer;
				}
			}
		}

		public int VertexIndexCount
		{
			get
			{
				if (SortedVertexIndices != null)
					return SortedVertexIndices.Count;
				else
					return 0;
			}
		}

		/// <summary>
		/// 是否标记隐藏
		/// </summary>
		public bool NeedToHide
		{
			get
			{
				//条件：物体本身隐藏了，但是submesh刷新没有反映出来
				if (ParentGameObject != null && IsBatched && !ParentGameObject.Visible && VertexIndexStart_Combined != -1)
					return true;

				return false;
			}
		}

		/// <summary>
		/// 是否标记显示
		/// </summary>
		public bool NeedToShow
		{
			get
			{
				//条件：物体的显示标记被打开，但是submesh显示还没生效
				if (ParentGameObject != null && IsBatched && ParentGameObject.Visible && VertexIndexStart_Combined == -1)
					return true;

				return false;
			}
		}

		/// <summary>
		/// 是否标记删除
		/// </summary>
		public bool NeedToDelete
		{
			get
			{
				return ParentGameObject != null && ParentGameObject.BeingDelete;
			}
		}

		/// <summary>
		/// 释放资源
		/// </summary>
		public void Release()
		{
			MemoryPool<int>.Free(ref ReferencedVertices);
			MemoryPool<int>.Free(ref SortedVertexIndices);

			// The combined-mesh positions return to -1, the unplaced state that NeedToShow and
			// NeedToHide test.
			VertexStart_Combined = -1;
			VertexIndexStart_Combined = -1;
			IsBatched = false;
			TargetBatch = null;

			// Clears this submesh's own list entry, whose position can differ from the submesh
			// index when an earlier material slot was skipped.
			int listIndex = ParentGameObject.SubmeshList.IndexOf(this);
			if (listIndex >= 0)
				ParentGameObject.SubmeshList[listIndex] = null;
			// With the parent cleared, every Need* property reports false for this instance.
			ParentGameObject = null;
		}
	}
}
