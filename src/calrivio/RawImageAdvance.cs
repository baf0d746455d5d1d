/*
 * A RawImage that can use a separate alpha texture, taken from the serialized m_AlphaTexture
 * (formerly m_AlphaTex). With no custom material set, having an alpha texture switches rendering
 * to Unity's default ETC1 graphic material. UpdateMaterial then hands the alpha texture to the
 * canvas renderer.
 */
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace calrivio
{
    public class RawImageAdvance : RawImage
    {
        [FormerlySerializedAs("m_AlphaTex"), SerializeField]
        private Texture m_AlphaTexture;

        public override Material material
        {
            get
            {
                Material result;
                if (m_Material != null)
                {
                    result = m_Material;
                }
                else if (m_AlphaTexture != null)
                {
                    result = Image.defaultETC1GraphicMaterial;
                }
                else
                {
                    result = this.defaultMaterial;
                }

                return result;
            }
            set
            {
                base.material = value;
            }
        }

        protected override void UpdateMaterial()
        {
            base.UpdateMaterial();
            // Without an alpha texture, a custom material gets the white texture as its alpha,
            // which leaves alpha as it is, while the default material gets no alpha texture.
            if (m_AlphaTexture == null)
            {
                if (m_Material != null) 
                {
                    canvasRenderer.SetAlphaTexture(Texture2D.whiteTexture);
                }
                else
                {
                    canvasRenderer.SetAlphaTexture(null);
                }
            }
            else
            {
                canvasRenderer.SetAlphaTexture(m_AlphaTexture);
            }
        }

        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            base.OnPopulateMesh(toFill);
        }
    }
}
