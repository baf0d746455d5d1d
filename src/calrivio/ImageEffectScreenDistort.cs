/*
 * Screen-distortion post effect driven by the static SpaceDistortAffector.LIST. OnRenderImage has
 * each qualifying affector draw into a cleared half-resolution texture, then blits the camera
 * image through the material with that texture bound as _DistortTexture. When nothing draws, the
 * frame is copied unchanged and CheckAffectors decides whether to stay enabled. CheckAffectors
 * applies the same filters plus CanDraw and the global spaceDistortion setting; quality below
 * Middle disables the effect.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace calrivio
{
    [AddComponentMenu("Image Effects/Screen Distort (calrivio)")]
    public class ImageEffectScreenDistort : PostEffectsBase
    {
        public Shader fastDistortShader;
        Material fastDistortMaterial;

        public override bool CheckResources()
        {
            // The false argument requests no depth texture.
            CheckSupport(false);

            fastDistortMaterial = CheckShaderAndCreateMaterial(fastDistortShader, fastDistortMaterial);

            if (!isSupported)
            {
                ReportAutoDisable();
            }
            return isSupported;
        }

        protected override void ApplyQualitySetting(QualityLevel level)
        {
            // Enabled only at Middle or higher quality.
            enabled = level >= QualityLevel.Middle;
        }

        public void CheckAffectors()
        {
            if (SpaceDistortAffector.LIST.Count == 0)
            {
                enabled = false;
                return;
            }

            if (!GlobalQualitySettings.spaceDistortion)
            {
                enabled = false;
                return;
            }

            int cnt = 0;
            Camera c = GetComponent<Camera>();
            int cullingMask = c.cullingMask;
            for (int i = 0; i < SpaceDistortAffector.LIST.Count; ++i)
            {
                SpaceDistortAffector distort = SpaceDistortAffector.LIST[i];
                if (null == distort)
                    continue;
                if (!distort.gameObject.activeInHierarchy)
                    continue;
                // Layer test: an affector on layer 9 needs bit 512 in the camera's culling mask
                // and is skipped without it.
                if ((cullingMask & (1 << distort.gameObject.layer)) == 0)
                    continue;
                if (!distort.CanDraw())
                    continue;
                ++cnt;
            }

            if (cnt == 0)
            {
                enabled = false;
                return;
            }

            enabled = true;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (fastDistortMaterial)
            {
                DestroyImmediate(fastDistortMaterial);
                fastDistortMaterial = null;
            }
        }

        void OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            // Copies the frame through unchanged and disables the component; something else, such
            // as CheckAffectors, must enable it again.
            if (!CheckResources() || SpaceDistortAffector.LIST.Count == 0 || null == fastDistortMaterial)
            {
                Graphics.Blit(source, destination);
                enabled = false;
                return;
            }

            Camera c = GetComponent<Camera>();
            if (null == c)
            {
                Graphics.Blit(source, destination);
                enabled = false;
                return;
            }
            int cullingMask = c.cullingMask;

            int cnt = 0;
            // Half resolution, for example 960x540 on a 1920x1080 screen, in linear ARGB32 with no
            // depth buffer.
            RenderTexture temporaryTexture = RenderTexture.GetTemporary(Screen.width/2, Screen.height/2, 0, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Linear);
            // Copies the frame unchanged but stays enabled, unlike the other fallbacks.
            if (null == temporaryTexture)
            {
                Graphics.Blit(source, destination);
                return;
            }
            Graphics.SetRenderTarget(temporaryTexture);
            // Clears only color, to transparent, so pixels no affector covers hold zero.
            GL.Clear(false, true, Color.clear);


            for (int i = 0; i < SpaceDistortAffector.LIST.Count; ++i)
            {
                SpaceDistortAffector distort = SpaceDistortAffector.LIST[i];
                if (null == distort)
                    continue;
                if (!distort.gameObject.activeInHierarchy)
                    continue;
                if ((cullingMask & (1 << distort.gameObject.layer)) == 0)
                    continue;

                if ( !distort.DrawDistort())
                    continue;
                ++cnt;
            }

            // The target is reset before the final blit, which writes to destination.
            Graphics.SetRenderTarget(null);

            if (cnt == 0)
            {
                Graphics.Blit(source, destination);
            }
            else
            {
                fastDistortMaterial.SetTexture("_DistortTexture", temporaryTexture);
                Graphics.Blit(source, destination, fastDistortMaterial, 0);
            }

            RenderTexture.ReleaseTemporary(temporaryTexture);
            temporaryTexture = null;

            // Runs after the texture is released, so a frame with no drawn affectors can switch
            // the effect off.
            if (cnt == 0)
            {
                CheckAffectors();
            }
        }
    }
}
