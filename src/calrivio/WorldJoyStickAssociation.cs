/*
 * Drives a world-space joystick marker, a thumb and a surrounding circle, from a UI joystick. Each
 * frame Update reads the main camera's yaw and the stick input, decides whether to drop target
 * locking, and DoUpdateThumb then either turns the thumb or places it. DoCheckPoint tints the
 * meshes while the pointer is near the cancel icon, or calls CheckStickState when nothing is
 * pressed. OnEnable captures the original tint colors and the cancel icon's screen point at the
 * end of the frame, and OnDisable restores them and clears lock state. AutomaticallySetsTarget
 * starts locking and records the baselines that Update compares against.
 */
using UnityEngine;

namespace calrivio
{
    public class WorldJoyStickAssociation : MonoBehaviour
    {
        public int JoyStickID;
        public Transform ThumbObject;
        public float Radius;
        public bool RotateMode;
        public bool IsLockingToTarget;

        /// <summary>
        /// Yaw-rotated world direction, also read and written through CurrentDirection.
        /// </summary>
        private Vector3 m_Direction;
        /// <summary>
        /// Cached lock offset, where zero means not yet computed. In RotateMode it is a world
        /// direction scaled by half the Radius; otherwise it is the thumb's local position.
        /// </summary>
        private Vector3 m_Position;

        /// <summary>
        /// Tint colors captured per renderer, matched to renderers by their index in
        /// GetComponentsInChildren order.
        /// </summary>
        private Color[] m_ThumbColors;
        private Color[] m_CircleColors;
        /// <summary>
        /// True while the cancel tint is applied, so the tint and the restore each run once per
        /// crossing of the cancel radius.
        /// </summary>
        private bool m_IsColorDirty;
        private Vector3 m_CancelBtnPoint;
        /// <summary>
        /// Baselines set by AutomaticallySetsTarget and reset to zero by OnDisable.
        /// </summary>
        private float pristineIntensity;
        private Vector3 pristinePosition;
        public Vector3 DefaultForward = Vector3.forward;
        private readonly Color m_CancleColor = new Color(174f / 255f, 23f / 255f, 23f / 255f, 76f / 255f);
        /// <summary>
        /// Pixel radius at a screen height of 1080. SetCancelSkillStatus scales it by height, so at
        /// 720 pixels it becomes 720/1080*80 ≈ 53.3.
        /// </summary>
        private static readonly float CANCEL_THE_CASTING_UI_SCOPE_RADIUS = 80;
        // 以 1080 分辨率为基础
        private static readonly float GAME_SCREEN_HEIGTH = 1080;

        public Vector3 TargetPosition { get; set; }
        public static WorldJoyStickAssociation Instance { get; private set; }

        public Vector3 CurrentPosition
        {
            get
            {
                // The thumb's position is used only when the thumb exists and is moved rather than
                // rotated.
                if (null != ThumbObject && !RotateMode)
                {
                    return ThumbObject.position;
                }
                return this.transform.position;
            }
        }

        public Vector3 CurrentDirection
        {
            get { return m_Direction; }
			set{m_Direction = value;}
        }

        private void DoUpdateThumb(Vector2 dir, float inten, float yaw)
        {
            if (ThumbObject == null)
            {
                return;
            }

            // Maps stick x/y onto the world x/z plane.
            Vector3 direction = new Vector3(dir.x, 0f, dir.y);

            // Zero input falls back to DefaultForward, so the rotated direction is never the zero
            // vector.
            if (dir == Vector2.zero)
            {
                direction = DefaultForward;
            }

            // Rotates by camera yaw so that stick-up follows the camera. For example, dir (0,1) at
            // yaw 90 gives (1,0,0).
            m_Direction = Quaternion.Euler(0f, yaw, 0f) * direction;

            if (RotateMode)
            {
                if (IsLockingToTarget)
                {
                    // The first locked frame computes and caches the offset. Later frames reuse
                    // it, so the direction stays fixed even if the target moves.
                    if (m_Position == default(Vector3) || m_Position == Vector3.zero)
                    {
                        // Replaces the stick-derived direction with the direction toward the
                        // target.
                        m_Direction = Vector3.Normalize(TargetPosition - transform.position);

                        m_Position = m_Direction * 0.5f * Radius;
                    }
                    else
                    {
                        m_Direction = Vector3.Normalize(m_Position);
                    }
                }
                // In rotate mode the thumb is only oriented, never moved.
                ThumbObject.forward = m_Direction;
            }
            else
            {
                if (ThumbObject.parent)
                {
                    // Keeps the parent on this object, so thumb local positions are offsets from
                    // the joystick center.
                    ThumbObject.parent.position = transform.position;
                }

                if (IsLockingToTarget)
                {
                    if (m_Position == default(Vector3) || m_Position == Vector3.zero)
                    {
                        // Places the thumb on the target in world space, then stores its local
                        // offset for reuse on the following frames.
                        ThumbObject.position = TargetPosition;
                        m_Position = ThumbObject.localPosition;
                    }
                    else
                    {
                        ThumbObject.localPosition = m_Position;
                    }
                }
                else
                {
                    // The offset length is inten*Radius; for example, inten 0.5 and Radius 4 give
                    // 2 units. Zero intensity leaves the thumb where it last was.
                    Vector3 position = m_Direction * inten * Radius;
                    if (inten != 0f)
                    {
                        ThumbObject.localPosition = position;
                    }
                }
            }
        }

        private void SetCancelSkillStatus(UIJoyStick joyStick, Vector3 cursorPoint)
        {
            float tapScope = (Screen.height / GAME_SCREEN_HEIGTH) * CANCEL_THE_CASTING_UI_SCOPE_RADIUS;
            // Inside the scaled radius, the cancel tint is applied once and the joystick gets
            // SetStatus(false). Outside it, the captured colors are restored once and the joystick
            // gets SetStatus(true).
            if ((cursorPoint - m_CancelBtnPoint).magnitude < tapScope)
            {
                if (!m_IsColorDirty)
                {
                    if (Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        print("Set CancleColor = " + m_CancleColor.ToString());
                    }
                    SetCancelColor(m_CancleColor, ThumbObject);
                    SetCancelColor(m_CancleColor, transform);
                    joyStick.SetStatus(false);
                }
            }
            else
            {
                if (m_IsColorDirty)
                {
                    SetPrimaryColors(m_ThumbColors, ThumbObject);
                    SetPrimaryColors(m_CircleColors, transform);
                    m_IsColorDirty = false;
                    joyStick.SetStatus(true);
                }
            }
        }

        private void DoCheckPoint(UIJoyStick joyStick)
        {
            // Mobile platforms read touches; all other platforms read mouse button 0.
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                if (Input.touchCount > 0)
                {
                    Vector3 firstFingerCommon;
                    // The last touch replaces touch 0 as the cursor when its x is above 400
                    // pixels. With a single touch, both are the same touch.
                    Touch firstFinger=Input.GetTouch(Input.touchCount -1);
                    firstFingerCommon = firstFinger.position;

                    Vector3 cursorPoint = Input.GetTouch(0).position;
                    if (firstFingerCommon.x > 400)
                    {
                        cursorPoint = firstFingerCommon;
                    }
                    SetCancelSkillStatus(joyStick, cursorPoint);
                }else
				{
					CheckStickState();
				}
            }
            else
            {
                bool isMouseDown = Input.GetMouseButton(0);
                if (isMouseDown)
                {
                    Vector3 cursorPoint = Input.mousePosition;
                    SetCancelSkillStatus(joyStick, cursorPoint);
                }else
				{
					CheckStickState();
				}
            }
        }
		//说白了就是如果双摇杆存在的时候，检查一下手指是不是点在屏幕上，如果不在就主动tick
		private  void CheckStickState()
		{
			// Acts at most once per 0.2 s of real time. The first pass after _osTime is zero only
			// records the time.
			if(Time.realtimeSinceStartup>_osTime+0.2f &&this.gameObject.activeInHierarchy)//不能打断以前的操作，因为可能手指偶尔从屏幕上移开
			{
				if(_osTime>0){  //不是第一帧
					UIJoyStick j=UIJoyStick.GetJoyStick(JoyStickID);
					// If the UI joystick is still shown with nothing pressed, it is released as a
					// pointer-up would: the thumb is reset, the Holder is hidden and onPointUp
					// gets the id. Without a listener, the thumb and this object are recycled
					// instead.
					if(j.gameObject.activeInHierarchy){  //存在这种情况影响无根源：Button2区域小了，导致可能屏幕触摸点不会走到里面，但又因为可能产生遮罩，触摸信号被自己给拦截了
						print ("<color=red>检查到双摇杆异常：不触碰屏幕的状态理论上应该不会有任何双摇杆！</color>");  
					
						_osTime=0;
						//模拟用户操作，让摇杆消失
							if( j.onPointUp!=null)
						   {
								UIJoyStick.RsetThumb(JoyStickID);
								j.Holder.gameObject.SetActive(false);
								j.onPointUp.Invoke(JoyStickID);
						   }
						else //没有监听事件，则简单地回收
						{
							UIJoyStick.RsetThumb(JoyStickID);
							GResources.RecycleGameObject(ThumbObject.gameObject);
							GResources.RecycleGameObject(gameObject);
						}
					}else  //隐藏了——直接处理
					{
						print ("<color=yellow>检查到双摇杆存在，但UI已经隐藏，tick！</color>");  
						UIJoyStick.RsetThumb(JoyStickID);
						GResources.RecycleGameObject(ThumbObject.gameObject);
						GResources.RecycleGameObject(gameObject);
					}
				}
				_osTime=Time.realtimeSinceStartup;
			}
		}
        //最后的时间
        private float _osTime=0;
        /// <summary>
        /// With no main camera, nothing is updated, including the cancel-color check.
        /// </summary>
        private void Update()
        {
            var cam = CameraController.mainCamera;
            if (null == cam) { return; }
            float yaw;
            Vector3 euler = cam.transform.eulerAngles;
            yaw = euler.y;

            var joyStick = UIJoyStick.GetJoyStick(JoyStickID);
            // A missing or inactive joystick gets zero input, which turns the thumb toward
            // DefaultForward without moving it and skips the pointer checks.
            if (null == joyStick || !joyStick.isActive)
            { 
                DoUpdateThumb(Vector2.zero, 0f, yaw);
                return;
            }

            Vector2 dir = UIJoyStick.GetDirection(JoyStickID);
            float intensity = UIJoyStick.GetIntensity(JoyStickID);
            float freeIntensity = UIJoyStick.GetFreeIntensity(JoyStickID);

            if (JoyStickID != 3 && JoyStickID != 6)
            {
                // The lock is released when the intensity has changed from its baseline by at
                // least freeIntensity. For example, baseline 0.2, now 0.5 and freeIntensity 0.25
                // give 0.3 ≥ 0.25, so the lock is released.
                if (freeIntensity <= Mathf.Abs(intensity - pristineIntensity))
                {
                    IsLockingToTarget = false;
                }
            }
            else
            {
                var unionJoyStick = UIJoyStick.GetJoyStick(JoyStickID);
                Vector3 localPos = unionJoyStick.Thumb.localPosition;

                Vector3 dlt = localPos - pristinePosition;

                // Thumb displacement since the baseline, as a fraction of MaxRadius clamped to
                // 0..1. A move of 30 with MaxRadius 100 gives 0.3, which releases the lock when
                // freeIntensity is 0.25.
                float progress = Mathf.Clamp((dlt.magnitude / unionJoyStick.MaxRadius), 0f, 1f);

                if (freeIntensity < progress)
                {
                    IsLockingToTarget = false;
                }
            }
            // Runs after the lock decision, so the frame that releases the lock already follows
            // the stick.
            DoUpdateThumb(dir, intensity, yaw);

            DoCheckPoint(joyStick);
        }

        private void OnEnable()
        {
            //获取摇杆图层的原先颜色，并设置标志为允许随时间改变
            CoreUtility.WaitForEndedOfFrame((ud) =>
            {
                m_ThumbColors = GetPrimaryColors(ThumbObject);
                m_CircleColors = GetPrimaryColors(this.transform);
                m_CancelBtnPoint = GetCancelBtnScreenPoint();
            }, string.Empty);
            // Instance is set at once, so the most recently enabled component is the one
            // HideCancelBtn compares against.
            Instance = this;
        }

        private void OnDisable()
        {
            //回复摇杆图层原先颜色
            if (m_ThumbColors != null && m_ThumbColors.Length > 0)
            {
                SetPrimaryColors(m_ThumbColors, ThumbObject);
            }
            if (m_CircleColors != null && m_CircleColors.Length > 0)
            {
                SetPrimaryColors(m_CircleColors, this.transform);
            }
            m_IsColorDirty = false;

            m_Position = Vector3.zero;
            pristineIntensity = 0f;
            pristinePosition = Vector3.zero;
            var joyStick = UIJoyStick.GetJoyStick(JoyStickID);
            if (null != joyStick)
            {
                // Re-enables the joystick in case it was disabled while the cancel tint was
                // applied.
                joyStick.SetStatus(true);
            }

            Instance = null;
        }

        public void AutomaticallySetsTarget(float x, float y, float z)
        {
            IsLockingToTarget = true;

            // Clearing the cached offset forces DoUpdateThumb to recompute the lock position.
            m_Position = Vector3.zero;

            pristineIntensity = UIJoyStick.GetIntensity(JoyStickID);
            pristinePosition = UIJoyStick.GetJoyStick(JoyStickID).Thumb.localPosition;

            TargetPosition = new Vector3(x, y, z);
            if (ThumbObject != null && ThumbObject.gameObject.activeSelf && !RotateMode)
            {
                ThumbObject.position = TargetPosition;
                ThumbObject.gameObject.SetActive(true);
            }

            // Calls Update at once, so the thumb reflects the new target in this same frame.
            Update();
        }

        private Color[] GetPrimaryColors(Transform trans)
        {
            System.Collections.Generic.List<Color> colors = new System.Collections.Generic.List<Color>();
            if (null != ThumbObject)
            {
                // Reads _TintColor from every Renderer under trans. The list stays empty when
                // ThumbObject is null.
                Renderer[] renders = trans.GetComponentsInChildren<Renderer>();

                foreach (var renderer1 in renders)
                {
                    Color color = renderer1.material.GetColor("_TintColor");
                    colors.Add(new Color(color.r, color.g, color.b, color.a));
                }
            }
            m_IsColorDirty = false;
            return colors.ToArray();
        }

        private void SetCancelColor(Color color, Transform trans)
        {
            if (null != ThumbObject && null != trans)
            {
                // Applies the tint to every MeshRenderer under trans and marks the colors dirty.
                MeshRenderer[] renders = trans.GetComponentsInChildren<MeshRenderer>();
                if (renders != null)
                {
                    for (var i = 0; i < renders.Length; i++)
                    {
                        if (renders[i] != null && renders[i].material != null)
                        {
                            renders[i].material.SetColor("_TintColor", color);
                        }
                    }
                }
                m_IsColorDirty = true;
            }
        }

        private void SetPrimaryColors(Color[] colors, Transform trans)
        {
            if (null != ThumbObject && null != trans)
            {
                MeshRenderer[] renders = trans.GetComponentsInChildren<MeshRenderer>();

                if (renders != null)
                {
                    for (var i = 0; i < renders.Length; i++)
                    {
                        // Renderer i gets captured color i; renderers past the end of the array
                        // keep their current tint.
                        if (colors.Length > i && renders[i] != null && renders[i].material != null)
                        {
                            renders[i].material.SetColor("_TintColor", colors[i]);
                        }
                    }
                }
            }
        }
        
        private Vector3 GetCancelBtnScreenPoint()
        {
            GameObject cancleIcon = GameObject.Find("CancelIcon");
            Camera uiCamera = GameObject.Find("UGuiSystem").GetComponent<Camera>();
            if (cancleIcon && uiCamera)
            {
                // Converts world to viewport to screen through the UI camera. Zeroing z makes the
                // distance check in SetCancelSkillStatus compare only x and y.
                Vector3 v3Result1 = uiCamera.WorldToViewportPoint(cancleIcon.transform.position);
                Vector3 v3Result2 = uiCamera.ViewportToScreenPoint(v3Result1);
                v3Result2.z = 0;
                return v3Result2;
            }
            else
            {
                return Vector3.zero;
            }
        }

        public static void HideCancelBtn(Transform joyStick, int joyStickId)
        {
            // Looks for CancelIcon two levels up. It is hidden only when the id matches the
            // current instance's id, or for any id when there is no instance.
            Transform cancelIconObj = joyStick.parent.parent.Find("CancelIcon");
            int curJoySitckId = (Instance == null) ? joyStickId : Instance.JoyStickID;
            if (cancelIconObj && joyStickId == curJoySitckId)
            {
                UnityEngine.UI.Image image = cancelIconObj.GetComponent<UnityEngine.UI.Image>();
                if (null != image)
                {
                    image.enabled = false;
                }
            }
        }
    }
}
