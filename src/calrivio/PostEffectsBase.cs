using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Base of the client's own camera image effects: checks support and builds the effect's
    /// material from its shader, turns itself off when unsupported, and applies the quality
    /// level when it starts.
    /// </summary>
    [RequireComponent(typeof(Camera))]
    public class PostEffectsBase : QualityInfluenceable
    {
        protected bool isSupported = true;
        readonly System.Collections.Generic.List<Material> m_CreatedMaterials = new System.Collections.Generic.List<Material>();

        protected virtual void Start()
        {
            CheckResources();
            ApplyQualitySetting(GetCurrentQualityLevel());
        }

        public virtual bool CheckResources()
        {
            return isSupported;
        }

        protected virtual void ApplyQualitySetting(QualityLevel level)
        {
        }

        protected bool CheckSupport(bool needDepth)
        {
            isSupported = true;
            if (needDepth)
            {
                GetComponent<Camera>().depthTextureMode |= DepthTextureMode.Depth;
            }
            return true;
        }

        /// <summary>The material of the shader: m2Create when it already uses it, else a new one; null (and unsupported) without a usable shader.</summary>
        protected Material CheckShaderAndCreateMaterial(Shader s, Material m2Create)
        {
            if (null == s || !s.isSupported)
            {
                enabled = false;
                isSupported = false;
                return null;
            }
            if (null != m2Create && m2Create.shader == s)
            {
                return m2Create;
            }
            m2Create = new Material(s);
            m2Create.hideFlags = HideFlags.DontSave;
            m_CreatedMaterials.Add(m2Create);
            return m2Create;
        }

        protected void ReportAutoDisable()
        {
            Debug.LogWarning("The image effect " + ToString() + " has been disabled as it's not supported on the current platform.");
        }

        protected virtual void OnDestroy()
        {
            foreach (Material m in m_CreatedMaterials)
            {
                if (m)
                {
                    DestroyImmediate(m);
                }
            }
            m_CreatedMaterials.Clear();
        }
    }
}
