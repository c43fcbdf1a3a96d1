-- A module that returns nothing.
local ignored = true
