/*
 * Draws a short-lived full-screen wave post effect on the camera image. On enable it records a
 * start time and starts a coroutine that turns the component off after two seconds. Each rendered
 * frame checks shader support, passes the public factors plus a wave distance that grows with
 * elapsed time to the overlay material, and blits through it. When resources fail, the frame is
 * copied unchanged.
 */
using System.Collections;
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    [ExecuteInEditMode]
    [RequireComponent(typeof(Camera))]
    public class WaterWaveEffect : PostEffectsBase
    {
        /// <summary>
        /// Baseline for the wave distance; reset each time the component is enabled.
        /// </summary>
        private float waveStartTime;

        public Shader overlayShader;
        private Material overlayMaterial;

        public float distanceFactor = 60.0f;
        public float timeFactor = -15.0f;
        public float totalFactor = 1.0f;
        public float waveWidth = 7.0f;
        public float waveSpeed = 8.0f;

        public override bool CheckResources()
        {
            CheckSupport(false);

            overlayMaterial = CheckShaderAndCreateMaterial(overlayShader, overlayMaterial);

            if (!isSupported)
            {
                ReportAutoDisable();
            }

            return isSupported;
        }

        void OnEnable()
        {
            waveStartTime = Time.time;
            StartCoroutine(Stop());
        }

        IEnumerator Stop()
        {
            yield return new WaitForSeconds(2);
            // Disabling runs OnDisable, which stops any remaining coroutines.
            this.enabled = false;
        }

        void OnDisable()
        {
            StopAllCoroutines();
        }

        void OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            if (CheckResources() == false)
            {
                Graphics.Blit(source, destination);
                return;
            }

            // Grows linearly with time, e.g. 0.5 s after enabling with waveSpeed 8 gives 4.
            float realWaveSpeed = (Time.time - waveStartTime) * waveSpeed;

            overlayMaterial.SetFloat("_distanceFactor", distanceFactor);
            overlayMaterial.SetFloat("_timeFactor", timeFactor);
            overlayMaterial.SetFloat("_totalFactor", totalFactor);
            overlayMaterial.SetFloat("_waveWidth", waveWidth);
            overlayMaterial.SetFloat("_curWaveDis", realWaveSpeed);

            Graphics.Blit(source, destination, overlayMaterial);
        }
    }
}
