/*
 * Bridges to the SanXiang SDK. A MonoBehaviour's Awake either keeps the component across scene
 * loads and passes it, with the callback method name and debug flag, to the static
 * SanXiangSDK_Engine, or destroys its GameObject when disabled. The engine holds message-name
 * constants, the debug flag and a list of string-pair callbacks, and the component's OnDestroy
 * calls Release.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace calrivio
{
	public class SanXiangSDK_Component : MonoBehaviour
	{
		[SerializeField]public bool enableDebug;
		[SerializeField]public bool enable = true;
		void Awake()
		{
			if (enable)
			{
				DontDestroyOnLoad(this);
				// The flag is set before Init, so it already holds during Init.
				SanXiangSDK_Engine.ENABLE_DEBUG = this.enableDebug;
				SanXiangSDK_Engine.Init(this, "OnSanXiangSDKMessage",enableDebug);
			}
			else
			{
				// Destroys the whole GameObject, not only this component.
				Destroy(gameObject);
			}
		}
		
		void OnDestroy()
		{
			SanXiangSDK_Engine.Release();
		}
		
	}
	
	public static class SanXiangSDK_Engine
	{
		
		public static string MSG_LOGIN = "MSG_LOGIN";
		public static string MSG_LOGOUT = "MSG_LOGOUT";
		public static string MSG_SWITCH = "MSG_SWITCH";
		
		public static string MSG_EXIT = "MSG_EXIT";
		public static string MSG_PAY = "MSG_PAY";
		
		public static bool ENABLE_DEBUG = false;
		private static SanXiangSDK_Component m_component = null;
		private static string openUID;
		public static List<Action<string,string>> m_callbacks = new List<Action<string,string>>();
		
		public static bool Create()
		{
			return true;
		}

		public static void Release()
		{
		}
		
		/// <summary>
		/// Adding the same delegate twice keeps one entry, since delegates compare equal when their
		/// target and method match.
		/// </summary>
		public static void AddCallback(Action<string,string> callback)
		{
			if (!m_callbacks.Contains(callback))
			{
				m_callbacks.Add(callback);
			}
		}
		
		/// <summary>
		/// Removes one matching entry; a callback that is not in the list is ignored.
		/// </summary>
		public static void RemoveCallback(Action<string,string> callback)
		{
			if (m_callbacks.Contains(callback))
			{
				m_callbacks.Remove(callback);
			}
		}
		
		
		public static void OnMessageLogin(string data)
		{
		}
		
		public static void OnMessageSwitch(string data)
		{
		}
		
		public static void OnMessageLogout(string data)
		{
		}
		
		public static void OnMessageExit(string data)
		{
		}
		
		public static void OnMessagePay(string data)
		{
		}
		
		public static void Init(SanXiangSDK_Component com, string callbackName, bool isDebug)
		{
		}
		
		public static void SetPopPosition()
		{
			
		}
		
		public static void Login()
		{
        }

		public static void Logout()
		{
		}

		public static void Switch()
		{
        }

        public static void Exit()
		{
        }
        
        public static void Pay(string orderInfo)
		{
        }
        
        public static void Achievement(string infoJson)
        {
        }
        
        public static void FireCallback(string nMsgID,string msg)
        {
        }
    }
}
