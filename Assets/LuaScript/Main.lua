-- The main client's Lua entry, in its plainest form. mjbLuaClient runs this file from the script
-- pack (luascript), calls Main every frame until it returns true, hands scene loads to
-- OnLevelWasLoaded and calls OnApplicationDestroy when its Lua state is torn down. The other
-- globals are those the client's C# calls into; the game's own logic is not written here.

local started = false

-- The game gateway's address (the game server stand-in's, on this machine). The client's status
-- monitor pings it for the signal level.
local Gateway = { host = "127.0.0.1", port = 7001 }

-- Start-up: sets the gateway and reads the config pack once; done in one call.
function Main()
	if not started then
		started = true
		CoreUtility.SetGatewayAddress(Gateway.host, Gateway.port)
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

-- The entities' messages: each entity's logic is the table handed to XEntityView.SetLogicEntity,
-- and a message reaches that table's method of the same name when it has one.
local function ToEntity(name)
	return function(entity, ...)
		local method = entity[name]
		if method then return method(entity, ...) end
	end
end

EntityMessageUtil = {}
for _, name in ipairs({"Entity3DMove_before", "Entity3DMove_after"}) do
	EntityMessageUtil[name] = ToEntity(name)
end

EntitySkillSyncUtil = {}
for _, name in ipairs({"OnServerUseSkill", "OnHandleSkillHitInfo", "OnHandlePrepareDamage", "OnHandleBreakSkill",
		"OnHandleSkillFailed", "OnHandleSkillForceEnd", "OnHandleUpdateGlobalSkillSaveData", "FeedbackOnDamageEffect",
		"AddBloodItem", "EVENT_CREATURE_INJURED"}) do
	EntitySkillSyncUtil[name] = ToEntity(name)
end
-- A hit that leaves no HP marks the entity for its death effect.
function EntitySkillSyncUtil.SetEffectDieFlag(entity) entity.effectDieFlag = true end
