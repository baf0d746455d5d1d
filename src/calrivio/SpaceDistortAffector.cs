using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// An object that distorts the screen behind it (heat haze, shock waves): while enabled it is
    /// listed for ImageEffectScreenDistort, which has it draw its mesh with its distortion material
    /// into the distortion buffer.
    /// </summary>
    public class SpaceDistortAffector : MonoBehaviour
    {
        public static List<SpaceDistortAffector> LIST = new List<SpaceDistortAffector>();

        public Material distortMaterial;

        void OnEnable()
        {
            if (!LIST.Contains(this))
            {
                LIST.Add(this);
            }
        }

        void OnDisable()
        {
            LIST.Remove(this);
        }

        /// <summary>True when it has a material and a mesh to draw.</summary>
        public bool CanDraw()
        {
            MeshFilter filter = GetComponent<MeshFilter>();
            return distortMaterial != null && filter != null && filter.sharedMesh != null;
        }

        /// <summary>Draws into the current render target; false when there was nothing to draw.</summary>
        public bool DrawDistort()
        {
            if (!CanDraw())
            {
                return false;
            }
            if (!distortMaterial.SetPass(0))
            {
                return false;
            }
            Graphics.DrawMeshNow(GetComponent<MeshFilter>().sharedMesh, transform.localToWorldMatrix);
            return true;
        }
    }
}
