return {
    [1] = {
        ID = 1,
        FontPath = "ValviRia/GameResources/Font/",
        EnglishFont = "Latin",
        BenFont = "Bengali",
        GujFont = "Gujarati",
        HinFont = "Devanagari",
        MarFont = "Devanagari",
        TelFont = "Telugu",
    },
}
