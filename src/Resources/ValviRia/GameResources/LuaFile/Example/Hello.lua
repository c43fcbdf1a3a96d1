-- The README's example module: greets, counts frames and quits after the third update.
local Hello = {}

function Hello.Awake(component)
    print("Awake: " .. Hello.gameObject.name)
end

function Hello.Start(component)
    print("Start")
end

local frames = 0
function Hello.OnUpdate()
    frames = frames + 1
    print("OnUpdate " .. frames)
    if frames == 3 then
        CS.UnityEngine.Application.Quit()
    end
end

return Hello
