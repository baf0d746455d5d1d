/*
 * Moves one shared, hidden GameObject that serves as the sun transform of the main camera's
 * SunShafts. Each enabled SunShaftSwitch joins a static list. Update runs at most every 0.1
 * seconds across all instances, finds the two instances best aligned with the camera's forward
 * direction, and places the shared object between their directions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.ImageEffects;

namespace calrivio
{
    [ExecuteInEditMode]
    public class SunShaftSwitch : MonoBehaviour {

        static List<SunShaftSwitch> s_Instances = new List<SunShaftSwitch>();

        private static GameObject s_Interpolation;
        public const string INTERPOLATION_NAME = "SunShaftsInterpolation";

        
        /// <summary>
        /// Static, so the 0.1 second throttle is shared: whichever instance updates first in a
        /// window moves the object for all of them.
        /// </summary>
        private static float s_LastUpdateTime = 0f;

        void OnEnable()
        {
            if (!s_Instances.Contains(this))
            {
                s_Instances.Add(this);
            }

            if (s_Interpolation == null)
            {
                s_Interpolation = new UnityEngine.GameObject(INTERPOLATION_NAME);
                // HideAndDontSave keeps the object out of the hierarchy and out of saved scenes.
                s_Interpolation.hideFlags = HideFlags.HideAndDontSave;
            }

            Camera c = CameraController.mainCamera;
            if (c != null)
            {
                var sunShaft = c.GetComponent<SunShafts>();
                if (sunShaft)
                {
                    // The sun transform is replaced only when it is unset or points to an object
                    // with another name.
                    if(sunShaft.sunTransform == null || sunShaft.sunTransform.name != INTERPOLATION_NAME)
                    sunShaft.sunTransform = s_Interpolation.transform;
                }
            }
        }

        void OnDisable()
        {
            s_Instances.Remove(this);
        }

        void Update()
        {
            if (GlobalQualitySettings.sunShaft && Time.time - s_LastUpdateTime > 0.1f)
            {
                s_LastUpdateTime = Time.time;

                Camera c = CameraController.mainCamera;
                if (c != null)
                {
                    Transform t = CameraController.mainCamera.transform;
                    Vector3 camForward = t.forward;
                    Vector3 camPosition = t.position;

                    // Dot products of unit vectors lie in [-1, 1], so -2 marks "not set yet"; the
                    // first instance seeds both slots.
                    float maxValue = -2f, secondValue = -2f;
                    Vector3 primary = Vector3.zero, secondary = Vector3.zero;
                    foreach (SunShaftSwitch sunShafts in s_Instances)
                    {
                        Vector3 delta = sunShafts.transform.position - camPosition;
                        float value = Vector3.Dot(camForward, delta.normalized);
                        if (maxValue < -1f)
                        {
                            maxValue = value;
                            primary = delta;
                        }
                        if (secondValue < -1f)
                        {
                            secondValue = value;
                            secondary = delta;
                        }
                        if (value > maxValue)
                        {
                            secondValue = maxValue;
                            maxValue = value;

                            secondary = primary;
                            primary = delta;
                        }
                        else if (value > secondValue || maxValue == secondValue)
                        {
                            secondValue = value;
                            secondary = delta;
                        }
                    }

                    float value1 = 1f - maxValue;
                    float value2 = 1f - secondValue;
                    if (value1 == 0f)
                    {
                        s_Interpolation.transform.position = camPosition + primary;
                    }
                    else
                    {
                        // Example: maxValue 0.9 and secondValue 0.5 give value1 0.1 and value2
                        // 0.5, so scale is about 0.17 and the result lies close to the
                        // best-aligned direction. An exact alignment (value1 0) takes primary
                        // directly.
                        float scale = value1 / (value1 + value2);
                        s_Interpolation.transform.position = camPosition + Vector3.Slerp(primary, secondary, scale);
                    }
                }
            }
        }

        
    }
}
