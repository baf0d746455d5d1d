/*
 * A lazily created singleton polls the local clock, battery level and network quality, each on its
 * own interval, and pushes each change to Lua through ApplicationUtil callbacks. Update drives the
 * polling and has to be called regularly; the public getters force a fresh read before they
 * return. Network quality comes from a PingMonitor coroutine hosted on BackgroundWorker, which
 * pings ServerIP again and again, so no ping starts until ServerIP is set. OnDestroy stops that
 * coroutine.
 */
using System;
using System.Collections;
using UnityEngine;

namespace calrivio
{
    public class StatusMonitor
    {
        protected bool				m_bEnabled = true;
        private static StatusMonitor	sInst = null;

        //时间更新
        protected float m_fLastTimeRefresh = 0f;
        protected float m_fTimeRefreshInterval = 1f; //1秒
        /// <summary>
        /// These start values are replaced on the first UpdateLocalTime call, which notifies Lua
        /// unless the clock happens to read 16:00.
        /// </summary>
        protected int m_nCurHour = 16;
        protected int m_nCurMinute = 0;

        //电量监控
        protected float m_fLastBatteryRefresh = 0f;
        protected float m_fBatteryRefreshInterval = 10f; //10秒
        /// <summary>
        /// Starting at full charge means the first read notifies Lua only if the reported level
        /// differs from 1 by at least 0.01.
        /// </summary>
        protected float m_fBatteryLevel = 1f;

        //信号监控
        protected float m_fLastNetRefresh = 0f;
        protected float m_fNetRefreshInterval = 2f; //2秒
        /// <summary>
        /// 0 means unreachable, timed out or ping over 2000 ms, 1 means 201 to 2000 ms, and 2 means
        /// 200 ms or less.
        /// </summary>
        protected int m_nNetStatusLevel = 2; //0,1,2 三种网络状态
        protected string m_serverIP = "";

        //ping 监控
        protected bool m_bIsConnected = false;
        /// <summary>
        /// In seconds; PingMonitor counts it in 0.1 s steps.
        /// </summary>
        protected int m_timeout = 2;        //超时时间
        protected Coroutine m_pingMonitorCoroutine = null;

        public static StatusMonitor Me
        {
            get
            {
                if (sInst == null)
                {
                    sInst = new StatusMonitor();
                    return sInst;
                }

                return sInst;
            }
        }

        public string ServerIP
        {
            set
            {
                m_serverIP = value;
            }
        }

        //更新当前时间
        private void UpdateLocalTime()
        {
            var hour = 0;
            var minute = 0;
            var nowTime = DateTime.Now;
            hour = nowTime.Hour;
            minute = DateTime.Now.Minute;

            // Lua is called only when the hour or minute changes, so polling every second sends
            // one call per minute.
            if (hour == m_nCurHour && minute == m_nCurMinute) return;

            m_nCurHour = hour;
            m_nCurMinute = minute;
            LuaHelper.INVOKE("ApplicationUtil.OnLocalTimeUpdate").Call(m_nCurHour, m_nCurMinute);
        }

        //更新电量信息
        private void UpdateBatteryLevel()
        {
            var batteryLevel = 0f;

            batteryLevel = SystemInfo.batteryLevel;

            // Changes under 0.01 are dropped: after 0.50, a reading of 0.505 sends nothing and
            // 0.52 sends.
            if (Mathf.Abs(batteryLevel - m_fBatteryLevel) < 0.01f) return;

            m_fBatteryLevel = batteryLevel;
            LuaHelper.INVOKE("ApplicationUtil.OnBatteryLevelUpdate").Call(m_fBatteryLevel);
        }

        //更新网络信号级别信息
        private void UpdateNetSignalLevel()
        {
            // When offline, the ping loop is stopped and the flag is cleared first, so the 9999
            // report below always maps to level 0.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                if(m_bIsConnected)
                {
                    m_bIsConnected = false;

                    if (m_pingMonitorCoroutine != null)
                    {
                        BackgroundWorker.Me.StopCoroutine(m_pingMonitorCoroutine);
                        m_pingMonitorCoroutine = null;
                    }
                }
                
                OnPingFinished(9999);
            }
            else
            {
                //如果PingMonitor中途停止，则要重新启动一次
                if(!m_bIsConnected)
                {
                    if(m_pingMonitorCoroutine!=null)
                    {
                        BackgroundWorker.Me.StopCoroutine(m_pingMonitorCoroutine);
                        m_pingMonitorCoroutine = null;
                    }

                    if(!string.IsNullOrEmpty(m_serverIP) )
                    {
                        m_bIsConnected = true;
                        m_pingMonitorCoroutine = BackgroundWorker.Me.StartCoroutine(PingMonitor());
                    }
                }
            }
        }

        private void OnPingFinished(int pingTime)
        {
            var sig = 0;

            // Not connected or a negative time gives level 0. Otherwise 150 ms gives 2, 800 ms
            // gives 1 and 2500 ms gives 0.
            if (m_bIsConnected && pingTime >= 0)
            {
                if (pingTime > 2000)
                {
                    sig = 0;
                }
                else if (pingTime > 200)
                {
                    sig = 1;
                }
                else
                {
                    sig = 2;
                }
            }

            if (m_nNetStatusLevel != sig)
            {
                m_nNetStatusLevel = sig;
                LuaHelper.INVOKE("ApplicationUtil.OnNetSignalLevelUpdate").Call(m_nNetStatusLevel);
            }
        }

        private IEnumerator PingMonitor()
        {
            while(true)
            {
                var ping = new Ping(m_serverIP);
                var bTimeout = false;

                var elapsedCnt = 0;
			    // With the default 2 s this is 20. The check runs after each 0.1 s wait and fires
			    // once elapsedCnt passes 20, on about the 22nd wait (roughly 2.2 s), and then
			    // reports whatever ping.time holds.
			    var timeoutCnt = m_timeout * 10;
                while(!ping.isDone  && !bTimeout)
                {
                    yield return new WaitForSeconds(0.1f);

                    if(elapsedCnt > timeoutCnt)
                    {
                        elapsedCnt = 0;
                        OnPingFinished(ping.time);
                        bTimeout = true;
                    }
                    else
                    {
                        elapsedCnt++;
                    }
                }

                // Pings that finish in time are reported here; a timed-out ping was already
                // reported inside the loop, so this guard stops a second report.
                if(ping.isDone && !bTimeout)
                {
                    OnPingFinished(ping.time);
                }

                // Pause between pings, added to the time the ping itself took.
                yield return new WaitForSeconds(4f);
            }
            
        }

        public void Update()
        {
            // Unscaled time keeps the polling running while Time.timeScale is 0.
            var time = Time.unscaledTime;

            //当刷新系统时间
            if (time - m_fLastTimeRefresh > m_fTimeRefreshInterval)
            {
                m_fLastTimeRefresh = time;
                UpdateLocalTime();
            }

            //当刷新电量信息
            if (time - m_fLastBatteryRefresh > m_fBatteryRefreshInterval)
            {
                m_fLastBatteryRefresh = time;
                UpdateBatteryLevel();
            }

            //当刷新网络信号信息
            if (time - m_fLastNetRefresh > m_fNetRefreshInterval)
            {
                m_fLastNetRefresh = time;
                UpdateNetSignalLevel();
            }
        }

        public void OnDestroy()
        {
            if (m_pingMonitorCoroutine != null)
            {
                BackgroundWorker.Me.StopCoroutine(m_pingMonitorCoroutine);
                m_pingMonitorCoroutine = null;
            }
        }

        /// <summary>
        /// 获取当前时间
        /// </summary>
        /// <returns>当前时间00:00</returns>
        public string NowTime()
        {
            UpdateLocalTime();

            //需要补零
            if (m_nCurMinute < 10)
            {
                return string.Format("{0}:0{1}", m_nCurHour, m_nCurMinute);
            }

            return string.Format("{0}:{1}", m_nCurHour, m_nCurMinute);
        }

        /// <summary>
        /// 获取当前电量
        /// </summary>
        /// <returns>电量0-1</returns>
        public float BatteryLevel()
        {
            UpdateBatteryLevel();
            return m_fBatteryLevel;
        }

        /// <summary>
        /// 当前网络信号值
        /// </summary>
        /// <returns>信号值0-2</returns>
        public int NetSignalLevel()
        {
            UpdateNetSignalLevel();
            return m_nNetStatusLevel;
        }
    }
}
