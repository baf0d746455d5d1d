-- The main client's Lua entry, in its plainest form. mjbLuaClient runs this file from the script
-- pack (luascript), calls Main every frame until it returns true, hands scene loads to
-- OnLevelWasLoaded and calls OnApplicationDestroy when its Lua state is torn down. The other
-- globals are those the client's C# calls into; the game's own logic is not written here.

local started = false

-- Start-up: reads the config pack once; done in one call.
function Main()
	if not started then
		started = true
		local styles = calrivio.CsvParser.GetTable("NameStyleConfig")
		print("Main.lua: started, NameStyleConfig " .. (styles and "loaded" or "missing"))
	end
	return true
end

function OnLevelWasLoaded(level)
	print("Main.lua: level " .. level .. " loaded")
end

function OnApplicationDestroy()
	print("Main.lua: OnApplicationDestroy")
end

-- No window is drawn here: the question is printed and left unanswered.
function ShowConfirmWindow(msg, okTitle, onOk, cancelTitle, onCancel)
	print("Main.lua: confirm: " .. tostring(msg) .. " [" .. tostring(okTitle) .. "] [" .. tostring(cancelTitle) .. "]")
end

UIManager = {}
function UIManager.OnWindowRecycle(window) end
function UIManager.OnWindowDestroy(window) end

-- The device's state, as StatusMonitor reports it.
ApplicationUtil = {}
function ApplicationUtil.OnLocalTimeUpdate(hour, minute) ApplicationUtil.hour, ApplicationUtil.minute = hour, minute end
function ApplicationUtil.OnBatteryLevelUpdate(level) ApplicationUtil.batteryLevel = level end
function ApplicationUtil.OnNetSignalLevelUpdate(level) ApplicationUtil.netSignalLevel = level end

-- The platform SDK's answers: the last one of each kind is kept.
SDKMgr = {}
for _, name in ipairs({"OnSdkLoginSuccess", "OnSdkLoginFail", "OnSdkLogout", "OnSdkPaySuccess",
		"OnSdkPayCancel", "OnSdkPayFail", "OnSdkPayUnknown"}) do
	SDKMgr[name] = function(json) SDKMgr[name .. "Result"] = json end
end
