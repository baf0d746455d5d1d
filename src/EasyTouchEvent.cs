/*
 * Serializable UnityEvent subclass taking an EasyTouch Gesture, so Unity can serialize gesture
 * listeners.
 */
using HedgehogTeam.EasyTouch;
using UnityEngine.Events;

[System.Serializable]
public class EasyTouchEvent : UnityEvent<Gesture> { };
