StartProbe = {}
local Probe = {}
local updates = 0

function Probe.Awake(component)
    table.insert(StartProbe, "Awake " .. Probe.gameObject.name)
end

function Probe.Start(component)
    table.insert(StartProbe, "Start")
end

function Probe.OnUpdate()
    updates = updates + 1
    table.insert(StartProbe, "OnUpdate " .. updates)
    if updates == 3 then
        CS.UnityEngine.Application.Quit()
    end
end

return Probe
