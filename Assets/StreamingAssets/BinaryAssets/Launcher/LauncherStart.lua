-- The launcher's Lua entry, in its plainest form: LauncherStart.cs runs this file, then calls
-- Awake (first start) or Start (after LauncherStart.Instance.ReAwake()), OnLateUpdate every frame
-- and OnApplicationDestroy when its Lua state is torn down. The launcher's own update steps are
-- the game's and are not written here.

local frames = 0

function Awake()
	print("LauncherStart.lua: Awake")
end

function Start()
	print("LauncherStart.lua: Start")
end

function OnLateUpdate()
	frames = frames + 1
end

function OnApplicationDestroy()
	print("LauncherStart.lua: OnApplicationDestroy after " .. frames .. " frames")
end
