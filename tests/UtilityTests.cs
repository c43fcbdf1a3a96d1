/*
 * Calls the CommonTool, GZIPTool, MD5Utils and GameDataSet helpers, mostly through Lua, and
 * compares their output to fixed strings and numbers. Several Lua results are joined with
 * table.concat so one assertion covers them, and engine-side values are read back from the
 * components the helpers changed.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;
using ValviRia.Game;
using Xunit;

public class UtilityTests
{
    [Fact]
    public void CommonToolTextAndBytesFromLua()
    {
        TestGame.Run(@"local tool = CS.CommonTool
            Text = {
                tool.GetMD5('abc'),
                tool.ByteToString(tool.GetByte('häj')),
                tool.StringFormat('<{0}>', 'x'),
                tool.LuaFormatStr('{0}+{1}', { 'a', 'b' }),
                tool.SubEmojy('ok\u{1F600}!'),
                tool.ReturnStrWithoutEmoji('\u{2764}\u{FE0F}fine'),
                tool.SubEmojy('best\u{2B50}\u{2000B}'),
                tool.ContainsInvalidSymbol('name_1'),
                tool.ContainsInvalidSymbol('a-b c'),
            }");
        // The joined fields trace as: uppercase MD5 hex, the UTF-8 round trip of "häj", two format
        // calls, "ok!" and "fine" with the emoji removed, "best" keeping U+2000B while the star is
        // dropped, then the invalid characters found: none in "name_1" and "- " in "a-b c".
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72|häj|<x>|a+b|ok!|fine|best\U0002000B||- ", TestGame.Run("return table.concat(Text, '|')"));
    }

    [Fact]
    public void CommonToolTimeFromLua()
    {
        long now = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
        // Timestamps are seconds since 1970 and only need to be within 5 s of the test's own
        // clock; the millisecond one is divided by 1000 first.
        Assert.InRange(TestGame.Run<long>("return CS.CommonTool.GetTimeStamp()"), now - 5, now + 5);
        Assert.InRange(TestGame.Run<long>("return CS.CommonTool.GetTimeStamp(CS.CommonTool.GetDate())"), now - 5, now + 5);
        Assert.InRange(TestGame.Run<long>("return CS.CommonTool.GetTimeStampMs()") / 1000, now - 5, now + 5);
        // These expect plain epoch arithmetic with no zone offset: 86400 s is one day, and '60'
        // plus 30 is 90 s, 00:01:30.
        Assert.Equal("1970-01-01 00:00:00", TestGame.Run("return CS.CommonTool.TimeStampCoveDateTime(0)"));
        Assert.Equal("1970-01-02 00:00:00", TestGame.Run("return CS.CommonTool.ConvertStringToDateTime('86400')"));
        Assert.Equal("1970-01-01 00:01:30", TestGame.Run("return CS.CommonTool.GetDateTimeByAdd('60', 30)"));
    }

    [Fact]
    public void CommonToolParsingGeometryAndBitsFromLua()
    {
        Assert.Equal("1.0,2.5,-3.0", TestGame.Run("local v = CS.CommonTool.GetVector3ByStr('1,2.5,-3') return v.x .. ',' .. v.y .. ',' .. v.z"));
        // Lists returned to Lua index from 0, so [1] is the second entry and [2] of 4,5,6 is 6.
        Assert.Equal("b", TestGame.Run("return CS.CommonTool.GetListStringByStr('a,b,c')[1]"));
        Assert.Equal(3L, TestGame.Run("local list = CS.CommonTool.GetListIntByStr('4,5,6') return list.Count"));
        Assert.Equal(6L, TestGame.Run("return CS.CommonTool.GetListIntByStr('4,5,6')[2]"));
        // The squared distance of (3, 4, 0) from the origin is 9 + 16 = 25, with no square root
        // taken.
        Assert.Equal(25.0, TestGame.Run<double>("return CS.CommonTool.GetSqrDis(CS.UnityEngine.Vector3(3, 4, 0), CS.UnityEngine.Vector3.zero)"), 3);
        Assert.Equal(111195.0, TestGame.Run<double>("return CS.CommonTool.GetDistance(0, 0, 0, 1)"), 0);
        // DecodeBitOperation(5, i) reads bit i of binary 101, giving 1, 0, 1.
        Assert.Equal("1,0,1", TestGame.Run("local t = CS.CommonTool return t.DecodeBitOperation(5, 0) .. ',' .. t.DecodeBitOperation(5, 1) .. ',' .. t.DecodeBitOperation(5, 2)"));
    }

    [Fact]
    public void CommonToolDecompressesAndReadsPreferences()
    {
        // The input is gzip bytes in Base64, which Decompress turns back into the UTF-8 text.
        string packed = Convert.ToBase64String(GZIPTool.Compress(Encoding.UTF8.GetBytes("packed text")));
        Assert.Equal("packed text", TestGame.Run("return CS.CommonTool.Decompress('" + packed + "')"));
        PlayerPrefs.SetInt("coins", 12);
        // With no default given, an absent key reads as 0, while a stored key ignores the default.
        Assert.Equal("12,12,0,5", TestGame.Run(@"local t = CS.CommonTool
            return t.GetIntPlayerPrefs('coins', 5) .. ',' .. t.GetIntPlayerPrefs('coins') .. ',' .. t.GetIntPlayerPrefs('none') .. ',' .. t.GetIntPlayerPrefs('none', 5)"));
        Assert.Equal("token-1", TestGame.Run("CS.CommonTool.GetLoginToken('token-1') return CS.CommonTool.GetLoginToken()"));
    }

    [Fact]
    public void CommonToolEngineSideFromLua()
    {
        var go = new GameObject("effects");
        ParticleSystem particles = go.AddComponent<ParticleSystem>();
        Animator animator = go.AddComponent<Animator>();
        animator.runtimeAnimatorController = new RuntimeAnimatorController
        {
            animationClips = new[] { new AnimationClip { name = "Walk", length = 1.5f } },
        };
        TestGame.SetGlobal("Effects", go);
        TestGame.Run(@"local t = CS.CommonTool
            local particles = Effects:GetComponent(typeof(CS.UnityEngine.ParticleSystem))
            t.SetParticleRateOverTime(particles, 30)
            t.SetParticleDurationTime(particles, 2.5)
            Engine = {
                t.GetClipLength(Effects:GetComponent(typeof(CS.UnityEngine.Animator)), 'Walk'),
                t.GetClipLength(Effects:GetComponent(typeof(CS.UnityEngine.Animator)), 'Run'),
                tostring(t.IsActiveScene('Main')),
                tostring(t.IsActiveScene('Other')),
                t.AddAudioSource().gameObject.name,
                t.GetSystemLanguage(),
            }");
        Assert.Equal(30f, particles.emission.rateOverTime.constant);
        Assert.Equal(2.5f, particles.main.duration);
        // An unknown clip name gives length 0, the active scene is named Main, and AddAudioSource
        // returns a component on an object named AudioSource.
        Assert.Equal("1.5|0.0|true|false|AudioSource|English", TestGame.Run("return table.concat(Engine, '|')"));
    }

    [Fact]
    public void GZIPToolRoundTripsAndRefusesOtherBytes()
    {
        byte[] data = Encoding.UTF8.GetBytes(new string('z', 5000));
        byte[] packed = GZIPTool.Compress(data);
        Assert.True(packed.Length < data.Length);
        Assert.Equal(data, GZIPTool.DeCompress(packed));
        // Bytes that aren't gzip make DeCompress return null instead of throwing.
        Assert.Null(GZIPTool.DeCompress(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }));
    }

    [Fact]
    public void MD5UtilsDigestsTextAndFiles()
    {
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", MD5Utils.EncodeText("abc"));
        string path = Path.GetTempFileName();
        try
        {
            File.WriteAllText(path, "abc");
            // The file stays open for reading while EncodeFile hashes it, and that hash comes back
            // in lowercase hex where EncodeText gives uppercase.
            using (File.OpenRead(path))
            {
                Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MD5Utils.EncodeFile(path));
            }
        }
        finally
        {
            File.Delete(path);
        }
        var e = Assert.Throws<Exception>(() => MD5Utils.EncodeFile(path));
        Assert.StartsWith("md5file() fail", e.Message);
    }

    [Fact]
    public void GameDataSetKeepsValuesUntilCleared()
    {
        GameDataSet.SaveString("name", "hero");
        GameDataSet.SaveFloat("speed", 1.5f);
        GameDataSet.SaveInt("level", 3);
        Assert.Equal("hero", GameDataSet.GetString("name", ""));
        Assert.Equal(1.5f, GameDataSet.GetFloat("speed", 0));
        Assert.Equal(3, GameDataSet.GetInt("level", 0));
        Assert.Equal(9, GameDataSet.GetInt("absent", 9));
        Assert.True(GameDataSet.HasKey("level"));
        // CleanUpGameData removes the saved keys, so later reads fall back to their defaults.
        GameDataSet.CleanUpGameData();
        Assert.False(GameDataSet.HasKey("level"));
        Assert.Equal("none", GameDataSet.GetString("name", "none"));
    }
}
