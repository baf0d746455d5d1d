/*
 * Implements a uGUI on-screen joystick. EventSystem pointer and drag callbacks move Thumb relative
 * to Holder, and each thumb move recomputes a unit direction and an intensity of thumb distance
 * over MaxRadius. Other code reads these through static methods keyed by JoyStickID, which search
 * a shared static list of live instances. Awake adds each instance to that list and OnDestroy
 * removes it. Start records Holder's world position before calling Reset, which returns Holder and
 * Thumb to that point. Reset runs on pointer up, on ResetDraging(id, true) or OnDisable during a
 * drag, and on focus loss or pause during a drag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using HedgehogTeam.EasyTouch;

namespace calrivio
{
    public class UIJoyStick : MonoBehaviour, IDragHandler, IPointerDownHandler, IPointerUpHandler, IBeginDragHandler, IEndDragHandler
    {
        /// <summary>
        /// Carries the stick's JoyStickID, so one listener can tell several sticks apart.
        /// </summary>
        [Serializable]
        public class JoyStickEvent : UnityEvent<int>
        {
        }
        /// <summary>
        /// Shared by all instances. GetJoyStick returns the first entry with a matching ID, so a
        /// later instance that reuses an ID is unreachable through the static methods.
        /// </summary>
        private static List<UIJoyStick> LIST = new List<UIJoyStick>();
    
        public int JoyStickID = 0;
        public RectTransform Holder = null;
        public RectTransform Thumb = null;
        /// <summary>
        /// Serves both as the thumb's clamp radius and as the divisor for intensity, so intensity
        /// stays within 0..1 whenever the thumb is placed through SetThumbLocalPosition.
        /// </summary>
        public float MaxRadius = 120;
        /// <summary>
        /// Read only by OnDrag; OnPointerDown uses MaxRadius as its follow threshold instead.
        /// </summary>
        public float MaxDragFollowRadius = 200;
        /// <summary>
        /// Multiplied by Time.deltaTime. At 500 and a 0.02 s frame, Holder moves at most 10 local
        /// units per drag event.
        /// </summary>
        public float DragFollowSpeedInPixel = 500;
        [Tooltip("拖拽跟随的是Holder所在的节点")]
        public bool EnableDragFollow;
        /// <summary>
        /// Clamps Holder's local x and y; the default rect spans -200..200 on both axes.
        /// </summary>
        public Rect DragHolderRange = new Rect(-200, -200, 400, 400);
        public bool AlwaysShow = true;
        /// <summary>
        /// Alpha used while idle; OnPointerDown raises it to 1 when AlwaysShow is set.
        /// </summary>
        public float AlphaDefault = 0.5F;

        [SerializeField]
        private float m_FreeIntensity = 0.3F;
        [SerializeField]
        private Color m_CancleColor = Color.red;
        [SerializeField]
        public float m_MoveSmoothing = 20F;

        private Vector2 m_Direction = Vector2.zero;
        private RectTransform containerRect = null;
        /// <summary>
        /// World-space position captured in Start. Reset writes it to both Holder and Thumb, which
        /// centres the thumb.
        /// </summary>
        private Vector3 mOriginHolderPosition = Vector3.zero;
        private float m_Intensity = 0;
        private bool m_IsDraging = false;
        /// <summary>
        /// Set by ResetDraging. It blocks OnDrag and OnBeginDrag but not OnPointerDown or
        /// OnEndDrag.
        /// </summary>
        private bool m_ForbidDraging = false;
        /// <summary>
        /// Separate from the component's enabled flag. Every pointer handler except OnPointerUp
        /// returns early while it is false.
        /// </summary>
        private bool m_IsActive = true;
        private bool m_ShowThumb = true;
        /// <summary>
        /// Written by SetStatus; Reset restores it to true.
        /// </summary>
        private bool m_IsPointUpPlaySkill = true;

        public JoyStickEvent onPointDown = new JoyStickEvent();
        public JoyStickEvent onDragBegin = new JoyStickEvent();
        public JoyStickEvent onDragEnd = new JoyStickEvent();
        public JoyStickEvent onPointUp = new JoyStickEvent();
        public JoyStickEvent onPauseOrLostFocus = new JoyStickEvent();

        #region 静态
        /// <summary>
        /// These lookups return a neutral default when no live stick has the ID: zero, false, or
        /// true for IsPointUpPlaySkill.
        /// </summary>
        public static Vector2 GetDirection(int id)
        {
            UIJoyStick joystick = GetJoyStick(id);
            if (null != joystick)
            {
                return joystick.m_Direction;
            }
            return Vector2.zero;
        }
        public static float GetIntensity(int id)
        {
            UIJoyStick joystick = GetJoyStick(id);
            if (null != joystick)
            {
                return joystick.m_Intensity;
            }
            return 0;
        }
        public static float GetFreeIntensity(int id)
        {
            UIJoyStick joystick = GetJoyStick(id);
            if (null != joystick)
            {
                return joystick.m_FreeIntensity;
            }
            return 0;
        }
        public static float GetMoveSmoothing(int id)
        {
            UIJoyStick joystick = GetJoyStick(id);
            if (null != joystick)
            {
                return joystick.m_MoveSmoothing;
            }
            return 0;
        }
        public static bool IsDraging(int id)
        {
            UIJoyStick joystick = GetJoyStick(id);
            if (null != joystick)
            {
                return joystick.m_IsDraging;
            }
            return false;
        }
        /// <summary>
        /// With isForbid true this calls OnDisable directly, which ends and resets an ongoing drag.
        /// With false it only re-allows dragging.
        /// </summary>
        public static void ResetDraging(int id, bool isForbid)
        {
            UIJoyStick joystick = GetJoyStick(id);
            if (null != joystick)
            {
                joystick.m_ForbidDraging = isForbid;
                if (isForbid)
                {
                    joystick.OnDisable();
                }
            }
        }
        /// <summary>
        /// Requires both the component's enabled flag and the m_IsActive flag.
        /// </summary>
        public static bool IsActive(int id)
        {
            UIJoyStick joystick = GetJoyStick(id);
            if (null != joystick)
            {
                return joystick.enabled && joystick.m_IsActive;
            }
            return false;
        }
        public static void SetActive(int id, bool act)
        {
            UIJoyStick joystick = GetJoyStick(id);
            if (null != joystick)
            {
                joystick.m_IsActive = act;
            }
        }
        public static bool IsShowThumb(int id)
        {
            UIJoyStick joystick = GetJoyStick(id);
            if (null != joystick)
            {
                return joystick.m_ShowThumb;
            }
            return false;
        }
        public static void SetShowThumb(int id, bool show)
        {
            UIJoyStick joystick = GetJoyStick(id);
            if (null != joystick)
            {
                joystick.m_ShowThumb = show;
            }
        }
         public static bool IsPointUpPlaySkill(int id)
        {
            UIJoyStick joystick = GetJoyStick(id);
            if (null != joystick)
            {
                return joystick.m_IsPointUpPlaySkill;
            }
            return true;
        }
        public static UIJoyStick GetJoyStick(int id)
        {
            for (int i = 0; i < LIST.Count; ++i)
            {
                UIJoyStick joy = LIST[i];
                if (joy.JoyStickID == id)
                {
                    return joy;
                }
            }
            return null;
        }
        public static void RsetThumb(int id)
        {
            UIJoyStick joystick = GetJoyStick(id);
            if (null != joystick)
            {
                joystick.Reset();
            }
        }
        #endregion
        
        public Vector3 originPosition
        {
            get{ return this.mOriginHolderPosition; }
        }
        public Vector2 direction
        {
            get
            {
                return m_Direction;
            }
        }

        public float intensity
        {
            get
            {
                return m_Intensity;
            }
        }
        /// <summary>
        /// Unlike the static IsDraging, this property reports false while the stick is inactive,
        /// even mid-drag.
        /// </summary>
        public bool isDraging
        {
            get
            {
                if (m_IsActive)
                {
                    return m_IsDraging;
                }
                return false;
            }
        }
        public bool isActive
        {
            get
            {
                return m_IsActive;
            }
        }


        void Awake()
        {
            LIST.Add(this);
            containerRect = GetComponent<RectTransform>();
        }
        void OnDestroy()
        {
            LIST.Remove(this);
        }
        /// <summary>
        /// Holder's position must be captured before Reset, because Reset moves both Holder and
        /// Thumb onto mOriginHolderPosition.
        /// </summary>
        void Start()
        {
            if (null != Holder)
            {
                if (!AlwaysShow)
                {
                    Holder.gameObject.SetActive(false);
                }
                else
                {
                    Holder.GetComponent<CanvasRenderer>().SetAlpha(AlphaDefault);
                    Thumb.GetComponent<CanvasRenderer>().SetAlpha(AlphaDefault);
                }

                mOriginHolderPosition = Holder.position;
            }

            Reset();
        }
        /// <summary>
        /// Zeroes the output and restores position, idle alpha and the play status. Holder is
        /// hidden when AlwaysShow or m_ShowThumb is off. Unity also calls a method named Reset in
        /// the editor when the component is added or reset from the inspector.
        /// </summary>
        void Reset()
        {
            m_Direction = Vector2.zero;
            m_IsDraging = false;
            m_Intensity = 0;
            if (Holder && Thumb)
            {
                Holder.position = mOriginHolderPosition;
                Thumb.position = mOriginHolderPosition;
                Holder.GetComponent<CanvasRenderer>().SetAlpha(AlphaDefault);
                Thumb.GetComponent<CanvasRenderer>().SetAlpha(AlphaDefault);
                SetStatus(true);
                if (!AlwaysShow || !m_ShowThumb)
                {
                    Holder.gameObject.SetActive(false);
                }
                if (this.JoyStickID != 1)
                    WorldJoyStickAssociation.HideCancelBtn(this.transform, JoyStickID);  
            }
        }
        /// <summary>
        /// Dereferences Holder and Thumb, so both must be assigned.
        /// </summary>
        public void SetStatus(bool play)
        {
            m_IsPointUpPlaySkill = play;
            if (play)
            {
                Holder.GetComponent<Image>().color = Color.white;
                Thumb.GetComponent<Image>().color = Color.white;
            }
            else
            {
                Holder.GetComponent<Image>().color = m_CancleColor;
                Thumb.GetComponent<Image>().color = m_CancleColor;
            }
        }
        /// <summary>
        /// Dividing by MaxRadius before Normalize does not change the direction. For a thumb at
        /// (60,80) with MaxRadius 120, direction is (0.6,0.8) and intensity is 100/120 ≈ 0.83. A
        /// thumb at the origin normalizes to zero. With no Thumb, Vector3.forward converts to a
        /// Vector2 of (0,0).
        /// </summary>
        void CalcDirectionAndIntensity()
        {
            if (null == Thumb)
            {
                m_Direction = Vector3.forward;
                m_Intensity =0;
                return;
            }

            Vector3 localpos = Thumb.localPosition;
            localpos.z = 0;
            m_Direction.x = localpos.x/MaxRadius;
            m_Direction.y = localpos.y/MaxRadius;
            m_Direction.Normalize();
            m_Intensity = localpos.magnitude/MaxRadius;
        }
        /// <summary>
        /// Clamps the requested position to DragHolderRange. Assigning the Vector2 also sets
        /// Holder's local z to 0.
        /// </summary>
        void SetHolderLocalPosition(Vector2 pos)
        {
            pos.x = Mathf.Clamp(pos.x, DragHolderRange.xMin, DragHolderRange.xMax);
            pos.y = Mathf.Clamp(pos.y, DragHolderRange.yMin, DragHolderRange.yMax);
            Holder.localPosition = pos; 
        }

        /// <summary>
        /// Clamps the thumb offset to MaxRadius, then recomputes direction and intensity from the
        /// clamped position.
        /// </summary>
        void SetThumbLocalPosition(Vector2 pos)
        {
            pos = Vector2.ClampMagnitude(pos, MaxRadius);
            Vector3 origin = Thumb.localPosition;
            Thumb.localPosition = pos;
            CalcDirectionAndIntensity();
        }

        /// <summary>
        /// With the target clamped to radius 70, a target within 1 unit is taken directly.
        /// Otherwise the thumb ends at its previous position advanced by at most
        /// DragFollowSpeedInPixel × deltaTime toward the target, never past it and kept within 70.
        /// Direction and intensity are not recomputed here.
        /// </summary>
        void SetThumbLocalPositionWithSpeed(Vector2 pos)
        {
            pos = Vector2.ClampMagnitude(pos, 70);
            Vector2 origin = Thumb.localPosition;
            Thumb.localPosition = pos;
            if (Vector3.Distance(pos, origin) < 1)
            {
                Thumb.localPosition = pos;
                return;
            }
            else
            {
                Vector2 currPos;
                currPos = (pos - origin).normalized * Time.deltaTime * DragFollowSpeedInPixel;
                currPos = Vector2.ClampMagnitude(currPos, (pos - origin).magnitude);
                origin.x += currPos.x;
                origin.y += currPos.y;
                origin = Vector2.ClampMagnitude(origin, 70);
                Thumb.localPosition = origin;
            }
            
        }

     

        /// <summary>
        /// Works in containerRect's local space. With follow enabled and the finger beyond
        /// MaxDragFollowRadius, Holder's target is the finger minus MaxRadius along the finger's
        /// direction from the container origin. For example, with Holder at (0,0) and the finger at
        /// (300,0), the target is (180,0). That is not within 1 unit, so Holder steps about 10
        /// toward the finger, and the thumb offset of (290,0) clamps to (120,0).
        /// </summary>
        public void OnDrag(PointerEventData eventData)
        {
            if (!m_IsActive)
            {
                return;
            }
            if (m_ForbidDraging)
            {
                return;
            }

            if (null == Holder || null == Thumb)
            {
                return;
            }

            Vector2 localPoint;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(containerRect, eventData.position, eventData.pressEventCamera, out localPoint);

            Vector2 holderlocalPoint = Holder.localPosition;
            float dis = Vector3.Distance(localPoint, holderlocalPoint);
            if (EnableDragFollow && dis > MaxDragFollowRadius)
            {
                Vector3 tempHolderlocalPoint = holderlocalPoint;
                Vector2 offset = localPoint.normalized * MaxRadius;
                tempHolderlocalPoint.x = localPoint.x - offset.x;
                tempHolderlocalPoint.y = localPoint.y - offset.y;
                if (Vector3.Distance(tempHolderlocalPoint, holderlocalPoint) < 1)
                {
                    SetHolderLocalPosition(tempHolderlocalPoint);
                }
                else
                {
                    tempHolderlocalPoint = holderlocalPoint;
                    offset = (localPoint - holderlocalPoint).normalized * Time.deltaTime * DragFollowSpeedInPixel;
                    tempHolderlocalPoint.x += offset.x;
                    tempHolderlocalPoint.y += offset.y;
                    SetHolderLocalPosition(tempHolderlocalPoint);
                }
                SetThumbLocalPosition(localPoint - (Vector2)tempHolderlocalPoint);
            }
            else
            {
                SetThumbLocalPosition(localPoint - holderlocalPoint);
            }
        }

        /// <summary>
        /// Uses pressPosition and jumps Holder at once, without speed limiting, when the press is
        /// farther than MaxRadius. A press at (200,0) with Holder at (0,0) puts Holder at (80,0)
        /// and the thumb offset at (120,0), giving intensity 1. Even without Holder or Thumb,
        /// onPointDown still fires.
        /// </summary>
        public void OnPointerDown(PointerEventData eventData)
        {
            if (!m_IsActive)
            {
                return;
            }

            if (null == Holder || null == Thumb)
            {
                if (null != onPointDown)
                {
                    onPointDown.Invoke(JoyStickID);
                }
                return;
            }

            // With m_ShowThumb off, Holder stays hidden, but the thumb position and output are
            // still computed below.
            if (m_ShowThumb)
            {
                if (!AlwaysShow)
                {
                    Holder.gameObject.SetActive(true);
                }
                else
                { 
                    Holder.gameObject.SetActive(true);
                    Holder.GetComponent<CanvasRenderer>().SetAlpha(1.0F);
                    Thumb.GetComponent<CanvasRenderer>().SetAlpha(1.0F);
                }
            }
            else
            {
                Holder.gameObject.SetActive(false);
            }
            
            Vector2 localPoint;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(containerRect, eventData.pressPosition, eventData.pressEventCamera, out localPoint);

            Vector2 holderlocalPoint = Holder.localPosition;
            float dis = Vector2.Distance(localPoint, holderlocalPoint);
            if (EnableDragFollow && dis > MaxRadius)
            {
                Vector2 offset = localPoint.normalized * MaxRadius;
                Vector3 tempHolderlocalPoint = Holder.localPosition;
                tempHolderlocalPoint.x = localPoint.x - offset.x;
                tempHolderlocalPoint.y = localPoint.y - offset.y;
                SetHolderLocalPosition(tempHolderlocalPoint);
                SetThumbLocalPosition(localPoint - (Vector2)tempHolderlocalPoint);
            }
            else
            {
                SetThumbLocalPosition(localPoint - holderlocalPoint);
            }
           
            if (null != onPointDown)
            {
                onPointDown.Invoke(JoyStickID);
            }
        }
            
        /// <summary>
        /// Not gated by m_IsActive. Listeners run before Reset, so GetDirection, GetIntensity and
        /// IsPointUpPlaySkill still report the pre-release values during onPointUp.
        /// </summary>
        public void OnPointerUp(PointerEventData eventData)
        {


            if (null != onPointUp)
            {
                onPointUp.Invoke(JoyStickID);
            }
            Reset();
        }
        
        public void OnBeginDrag(PointerEventData eventData)
        {
            if (!m_IsActive)
            {
                return;
            }
            if (m_ForbidDraging)
            {
                return;
            }
            // The flag is set before listeners run, so IsDraging reads true inside onDragBegin.
            // Direction is refreshed only when a listener object exists and eventData is non-null.
            m_IsDraging = true;
            if (null != onDragBegin)
            {
                if (eventData != null)
                {
                    CalcDirectionAndIntensity();
                }
                onDragBegin.Invoke(JoyStickID);
            }
        }

        /// <summary>
        /// Ignores m_ForbidDraging, so an end still clears the drag flag. OnDisable calls this with
        /// null eventData.
        /// </summary>
        public void OnEndDrag(PointerEventData eventData)
        {
            if (!m_IsActive)
            {
                return;
            }
            m_IsDraging = false;
            if (null != onDragEnd)
            { 
                onDragEnd.Invoke(JoyStickID);
            }
        }

        /// <summary>
        /// Reached when Unity disables the component or directly from ResetDraging. It acts only
        /// mid-drag, ending the drag before resetting.
        /// </summary>
        void OnDisable()
        {
            if (m_IsDraging)
            {
                OnEndDrag(null);
                Reset();
            }
        }
        /// <summary>
        /// Acts only on an active stick that is mid-drag. On focus loss, onPauseOrLostFocus runs
        /// before Reset zeroes the output. Reset does not raise onDragEnd.
        /// </summary>
        void OnApplicationFocus(bool hasFocus)
        {
            if (!m_IsActive)
            {
                return;
            }
            if (!m_IsDraging)
            {
                return;
            }
            if (!hasFocus)
            {
                if (null != onPauseOrLostFocus)
                {
                    onPauseOrLostFocus.Invoke(JoyStickID);
                }
                Reset();
            }
        }
        /// <summary>
        /// Same rule as focus loss, triggered when the application pauses during a drag.
        /// </summary>
        void OnApplicationPause(bool bPause)
        {
            if (!m_IsActive)
            {
                return;
            }
            if (!m_IsDraging)
            {
                return;
            }
            if (bPause)
            {
                if (null != onPauseOrLostFocus)
                {
                    onPauseOrLostFocus.Invoke(JoyStickID);
                }
                Reset();
            }
        }

        
    }

}
