local value = "kept"
STRIP_GAME_NET_CODE.START()
value = value .. " net"
STRIP_GAME_NET_CODE.END()
return value
