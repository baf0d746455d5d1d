-- tolua's own minimal Lua (stand-in), loaded by LuaState.Start: the update beats that LuaLooper
-- calls each frame, and waits for Lua coroutines over LuaCoroutine's globals.
local function beat()
	local b = {list = {}}
	function b:Add(func, obj)
		self.list[#self.list + 1] = {func, obj}
	end
	function b:Remove(func, obj)
		for i, h in ipairs(self.list) do
			if h[1] == func and h[2] == obj then
				table.remove(self.list, i)
				return
			end
		end
	end
	function b:Invoke(...)
		for _, h in ipairs({unpack(self.list)}) do
			if h[2] ~= nil then h[1](h[2], ...) else h[1](...) end
		end
	end
	return b
end

UpdateBeat = beat()
LateUpdateBeat = beat()
FixedUpdateBeat = beat()

local function resume(co)
	return function()
		local ok, err = coroutine.resume(co)
		if not ok then error(err, 0) end
	end
end

function coroutine.wait(seconds)
	WaitForSeconds(seconds, resume(coroutine.running()))
	return coroutine.yield()
end

function coroutine.step()
	Yield(nil, resume(coroutine.running()))
	return coroutine.yield()
end
