/*
 * Draws a beam between two points as a separate GameObject that carries a procedural mesh of quads
 * crossed around the beam axis. The mesh takes this object's materials, and this object's own
 * renderer is hidden. ReStart builds the mesh and object. Update then places the endpoints,
 * rotates each quad about the line and scrolls the texture. A clamped effect takes its endpoints
 * once at ReStart; any other effect takes them again every frame. Once the lifetime passes, Update
 * calls DestroyEffect. DestroyEffect, OnRecycle and OnDestroy all release the show object and mesh
 * through destroyRealShowObject.
 */
using UnityEngine;


[RequireComponent(typeof(MeshRenderer))]
public class SDChainEffect : SDEntityEffectTracker
{
    //--------------------Editor--------------------
    public SDEffectTarget Target;
    public EntityTargetVirtualNodeEnum TargetNode;
	public SDEffectTarget Origin;
	public EntityTargetVirtualNodeEnum OrginNode;
    /// <summary>
    /// Number of quads in the beam; each is turned 180/count degrees further about the axis, so 2
    /// gives a cross at 0 and 90 degrees. Buffer sizes are fixed from it in ReStart, so a change
    /// takes effect only on the next ReStart.
    /// </summary>
    public int m_ChainCount = 2;
    public float m_TipStartWidth = 1.0f;
    public float m_TipEndWidth = 1.0f;
    /// <summary>
    /// Beam length that maps to one vertical texture repeat; a 10-unit beam with the default 5
    /// gives a V scale of 2.
    /// </summary>
    public float m_NormalDist = 5.0f;
    /// <summary>
    /// Horizontal texture scale, and also the step added to the U offset at each frame switch.
    /// </summary>
    public float m_FrameWidth = 1.0f;
    /// <summary>
    /// At zero or below, frame stepping is off and the U offset stays at m_LastFrame.
    /// </summary>
    public float m_FrameInterval;
    public float m_VSpeed;
    public float m_LifeTime = 2.0f;
    public float m_SmoothDestroyTime = 0.2f;
    /// <summary>
    /// When set, endpoints are read once in ReStart and then frozen, and Update skips the Target
    /// null check.
    /// </summary>
    public bool IsClampEffect;
    //--------------------Private--------------------
    private Vector3 m_StartPoint = Vector3.zero;
    private Vector3 m_EndPoint = Vector3.zero;
    private Vector3[] m_Vertexs;
    private Mesh m_Mesh;
    private float m_LastFrameSwitch;
    private float m_LastFrame;
    private float m_StartTime;
    private GameObject m_RealShowObject;

    /// <summary>
    /// Any show object left from an earlier run is destroyed first, so repeated restarts do not
    /// pile up objects. Returns false after calling DestroyEffect when there is no Target.
    /// </summary>
    public override bool ReStart()
    {
        //结束预处理
        if(m_RealShowObject != null)
        {
            calrivio.GResources.DestroyGameObject(m_RealShowObject);
            m_RealShowObject = null;
        }

        if (null == Target)
        {
            DestroyEffect(false, 0.2f, true);
            return false;
        }

        // Lifetime in Update is counted from this moment.
        m_StartTime = Time.time;
        //初始化
        m_RealShowObject = new GameObject("ChainEffect");
        m_RealShowObject.transform.position = transform.position;
        m_Mesh = new Mesh();
        // Four vertices per quad: 0 and 1 at the start point, 2 and 3 at the end point.
        m_Vertexs = new Vector3[4 * m_ChainCount];
        int[] indexBuffer = new int[12 * m_ChainCount];
        Vector2[] UV = new Vector2[4 * m_ChainCount];
        int indexCount = 0;

        // Each quad gets two triangles and then the same two with reversed winding, so it is drawn
        // from both sides; that is 12 indices per quad.
        for (int i = 0; i < m_ChainCount; ++i)
        {
            indexBuffer[indexCount] = 4 * i;
            indexBuffer[indexCount + 1] = 4 * i + 1;
            indexBuffer[indexCount + 2] = 4 * i + 2;

            indexBuffer[indexCount + 3] = 4 * i;
            indexBuffer[indexCount + 4] = 4 * i + 2;
            indexBuffer[indexCount + 5] = 4 * i + 3;

            indexCount += 6;

            indexBuffer[indexCount] = 4 * i;
            indexBuffer[indexCount + 1] = 4 * i + 2;
            indexBuffer[indexCount + 2] = 4 * i + 1;

            indexBuffer[indexCount + 3] = 4 * i;
            indexBuffer[indexCount + 4] = 4 * i + 3;
            indexBuffer[indexCount + 5] = 4 * i + 2;

            indexCount += 6;

            // UV corners are 0 (0,0), 1 (1,0), 2 (1,1) and 3 (0,1), so U runs across the beam
            // width and V runs from start to end.
            UV[4 * i + 0] = Vector2.zero;
            UV[4 * i + 1] = Vector2.right;
            UV[4 * i + 2] = Vector2.one;
            UV[4 * i + 3] = Vector2.up;
        }
        // All vertices are zero until the first Update fills them in.
        m_Mesh.vertices = m_Vertexs;
        m_Mesh.uv = UV;
        m_Mesh.normals = new Vector3[4 * m_ChainCount];
        m_Mesh.triangles = indexBuffer;

        MeshFilter filter = m_RealShowObject.AddComponent<MeshFilter>();
        filter.mesh = m_Mesh;
        MeshRenderer meshRendderer = m_RealShowObject.AddComponent<MeshRenderer>();
        meshRendderer.sharedMaterial = GetComponent<Renderer>().sharedMaterial;
		// Assigning sharedMaterials after sharedMaterial means the full array is what ends up on
		// the renderer.
		meshRendderer.sharedMaterials = GetComponent<Renderer>().sharedMaterials;
        meshRendderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        meshRendderer.receiveShadows = false;
        m_RealShowObject.SetActive(true);

		// Only the show object draws from here on.
		GetComponent<Renderer>().enabled = false;

        if(IsClampEffect)
        {
            UpdatePosition();
        }

        return true;
    }

    /// <summary>
    /// The start point comes from the Origin node, or from this transform when there is no Origin.
    /// The end point always comes from the Target node.
    /// </summary>
    void UpdatePosition()
    {
        if(null == Origin)
        {
            m_StartPoint = transform.position;
        }
        else
            m_StartPoint = Origin.TargetPosition(BodyPart, OrginNode);

        m_EndPoint = Target.TargetPosition(BodyPart, TargetNode);
    }

	protected virtual void Update () 
    {
        // An unclamped beam tracks both ends every frame and ends itself once Target is gone.
        if(!IsClampEffect)
        {
		    if (null == Target)
		    {
			    DestroyEffect(false, 0.2f, true);
			    return;
		    }

            UpdatePosition();
        }  

        float engineTime = Time.time;
        if (engineTime > m_StartTime + m_LifeTime)
        {
			DestroyEffect(true, 0.1f, true);
			return;
        }
        // With 3 chains the step is 60 degrees, so the quads sit at 0, 60 and 120 degrees.
        float offsetRotateAngle = 180.0f / m_ChainCount;
        Vector3 direction = m_EndPoint - m_StartPoint;
        for (int i = 0; i < m_ChainCount; ++i)
        {
            // LookRotation puts local z along the beam, so right and left in that frame lie
            // perpendicular to it. The half widths put the quad's edges at plus and minus width/2.
            Quaternion angle = Quaternion.LookRotation(direction) * Quaternion.Euler(0.0f, 0.0f, offsetRotateAngle * i);
            m_Vertexs[4 * i] = m_StartPoint + angle * Vector3.right * (m_TipStartWidth / 2.0f);
            m_Vertexs[4 * i + 1] = m_StartPoint + angle * Vector3.left * (m_TipStartWidth / 2.0f);
            // Index 3 is on the right and index 2 on the left, matching the UV layout so each edge
            // keeps one U value along the beam.
            m_Vertexs[4 * i + 3] = m_EndPoint + angle * Vector3.right * (m_TipEndWidth / 2.0f);
            m_Vertexs[4 * i + 2] = m_EndPoint + angle * Vector3.left * (m_TipEndWidth / 2.0f);
        }
        // Mesh vertices are local to the show object, which was placed at this transform's
        // position in ReStart, so world points are converted here.
        for (int i = 0; i < m_Vertexs.Length; i++)
        {
            m_Vertexs[i] = m_RealShowObject.transform.InverseTransformPoint(m_Vertexs[i]);
        }
        m_Mesh.vertices = m_Vertexs;

        float length = direction.magnitude;
        // Renderer.material gives the show object its own material instance, so scale and offset
        // changes stay off the shared material.
        m_RealShowObject.GetComponent<Renderer>().material.mainTextureScale = new Vector2(m_FrameWidth, length / m_NormalDist);
        // With m_FrameWidth 0.25, the U offset goes 0, 0.25, 0.5 and so on, stepping once per
        // m_FrameInterval seconds.
        if (m_FrameInterval > 0 && engineTime > m_LastFrameSwitch + m_FrameInterval)
        {
            m_LastFrame += m_FrameWidth;
            m_LastFrameSwitch = engineTime;
        }
        // The V scroll uses absolute engine time, not time since ReStart.
        Vector2 offset = new Vector2(m_LastFrame, m_VSpeed * engineTime);
        m_RealShowObject.GetComponent<Renderer>().material.mainTextureOffset = offset;
	}

    /// <summary>
    /// Can be called more than once: each resource is nulled after release, so a second call does
    /// nothing.
    /// </summary>
    private void destroyRealShowObject()
    {
        if (null != m_RealShowObject)
        {
            // Above the threshold, the object is handed to an auto-destruct helper that removes it
            // over m_SmoothDestroyTime instead of at once.
            if (m_SmoothDestroyTime > 0.0001f)
            {
                SDFXUtil.AttachNcAutoDestruct(m_RealShowObject, 0.0f, m_SmoothDestroyTime, true, true);
            }
            else
            {
                calrivio.GResources.DestroyGameObject(m_RealShowObject);
            }   
            m_RealShowObject = null;
        }

        if (null != m_Mesh)
        {
            // Passing true makes the mesh no longer readable, which drops its CPU-side copy before
            // the mesh itself is destroyed.
            m_Mesh.UploadMeshData(true);
            GameObject.Destroy(m_Mesh);
            m_Mesh = null;
        }

        if (m_Vertexs != null)
        {
            m_Vertexs = null;
        }
    }

    /// <summary>
    /// The show object is released before the base class handles this effect.
    /// </summary>
    public override void DestroyEffect(bool autoDestruct, float destroyTime = 0.2f, bool smoothHide = true)
    {
        destroyRealShowObject();

        base.DestroyEffect(autoDestruct, destroyTime, smoothHide);
    }

    //--------------------Event--------------------
    protected override void OnRecycle()
    {  
        base.OnRecycle();

        destroyRealShowObject();

        m_StartPoint = Vector3.zero;
        m_EndPoint = Vector3.zero;
        m_LastFrame = 0.0f;
        m_LastFrameSwitch = 0.0f;
        m_StartTime = 0.0f;

        // Only targets that are SDEntityTargetEffect_ instances are cleared; other assigned
        // targets stay for reuse.
        if (Target is SDEntityTargetEffect_)
        {
            Target = null;
        }
        if (Origin is SDEntityTargetEffect_)
        {
            Origin = null;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        destroyRealShowObject();
    }
}
