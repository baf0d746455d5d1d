// Stand-in for EasyTouch's HedgehogTeam.EasyTouch.Gesture: the data of a touch gesture that
// EasyTouch hands its listeners, with the queries they make of it (UI picking goes through the
// EventSystem's raycast; there are no colliders here, so no 3D object is picked).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace HedgehogTeam.EasyTouch
{
    public class Gesture : BaseFinger, ICloneable
    {
        public EasyTouch.SwipeDirection swipe;
        public float swipeLength;
        public Vector2 swipeVector;
        public float deltaPinch;
        public float twistAngle;
        public float twoFingerDistance;
        public EasyTouch.EvtType type = EasyTouch.EvtType.None;

        public object Clone() { return MemberwiseClone(); }

        public Vector3 GetTouchToWorldPoint(float z)
        {
            return Camera.main.ScreenToWorldPoint(new Vector3(position.x, position.y, z));
        }
        public Vector3 GetTouchToWorldPoint(Vector3 position3D)
        {
            Camera cam = Camera.main;
            return cam.ScreenToWorldPoint(new Vector3(position.x, position.y, cam.transform.InverseTransformPoint(position3D).z));
        }

        public float GetSwipeOrDragAngle()
        {
            Vector2 d = swipeVector.normalized;
            return Mathf.Atan2(d.y, d.x) * Mathf.Rad2Deg;
        }

        public Vector2 NormalizedPosition() { return new Vector2(position.x / Screen.width, position.y / Screen.height); }

        public bool IsOverUIElement() { return EasyTouch.PickUIElement(position) != null; }

        public bool IsOverRectTransform(RectTransform tr, Camera camera = null)
        {
            return RectTransformUtility.RectangleContainsScreenPoint(tr, position, camera);
        }

        public GameObject GetCurrentFirstPickedUIElement(bool isTwoFinger = false) { return EasyTouch.PickUIElement(position); }

        public GameObject GetCurrentPickedObject(bool isTwoFinger = false) { return pickedObject; }
    }
}
