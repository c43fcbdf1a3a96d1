Lifecycle = {}
local Module = {}

function Module.Awake(component)
    table.insert(Lifecycle, "Awake " .. Module.gameObject.name .. " " .. tostring(Module.transform ~= nil))
end

function Module.Start(component)
    table.insert(Lifecycle, "Start")
end

function Module.OnEnable(component)
    table.insert(Lifecycle, "OnEnable")
end

function Module.OnDisable(component)
    table.insert(Lifecycle, "OnDisable")
end

function Module.OnUpdate()
    table.insert(Lifecycle, "OnUpdate")
end

function Module.OnDestroy(component)
    table.insert(Lifecycle, "OnDestroy")
end

return Module
