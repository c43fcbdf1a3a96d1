-- Loaded first by LuaManager: the globals the C# side calls into.

-- Marks the spans that LuaManager's loader strips from required files in single play.
STRIP_GAME_NET_CODE = {
    START = function() end,
    END = function() end,
}

LuaEventType = {
    APPLICATION_EXIT = "APPLICATION_EXIT",
    APPLICATION_BREAK_NETWORK = "APPLICATION_BREAK_NETWORK",
}

-- Event targets are functions taking (eventType, ...); the last one added gets the event.
LuaEventMgr = { targets = {} }

function LuaEventMgr.AddTarget(target)
    table.insert(LuaEventMgr.targets, target)
end

function LuaEventMgr.RemoveTarget(target)
    local targets = LuaEventMgr.targets
    for i = #targets, 1, -1 do
        if targets[i] == target then
            table.remove(targets, i)
        end
    end
end

function LuaEventMgr.TriggerEventToLastOneTarget(eventType, ...)
    local target = LuaEventMgr.targets[#LuaEventMgr.targets]
    if target then
        target(eventType, ...)
    end
end

-- Takes the received messages from the network queue each frame, at most MsgQueueProcess of
-- them, and hands each to the handler registered for its cmd as handler(body, cmd).
GameServerLogic = { MsgQueueProcess = 1, Handlers = {} }

function GameServerLogic.SetMsgQueueProcess(count)
    GameServerLogic.MsgQueueProcess = count
end

function GameServerLogic.RegisterHandler(cmd, handler)
    GameServerLogic.Handlers[cmd] = handler
end

function GameServerLogic.ProcessMsgQueue(queue)
    local count = 0
    while count < GameServerLogic.MsgQueueProcess and queue:IsMsgEnable() do
        local msg = queue:DequeueMsgStr()
        count = count + 1
        local handler = GameServerLogic.Handlers[msg._cmd]
        if handler then
            handler(msg._data, msg._cmd)
        end
    end
end

STRIP_GAME_NET_CODE.START()
CS.Service.NetWorkManager.Instance:ReginsterNetMsgCallback(GameServerLogic.ProcessMsgQueue)
STRIP_GAME_NET_CODE.END()
