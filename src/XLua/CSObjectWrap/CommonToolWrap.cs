#if !UNITY_5_0 && !UNITY_5_1 && !UNITY_5_2 
#pragma warning disable 218
#endif
using System;

using System.Collections.Generic;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using LuaAPI = XLua.LuaDLL.Lua;
    using RealStatePtr = System.IntPtr;
    public class CommonToolWrap 	
	{
        
		static XLua.LuaDLL.lua_CSFunction __CreateInstance_hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_SetLoadAssetGameType_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_LoadResource_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_LoadLuaFile_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_GetSystemLanguage_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_GetTimeStamp_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_GetTimeStampMs_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_GetDate_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_TimeStampCoveDateTime_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_GetMD5_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_AddAudioSource_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_GetVector3ByStr_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_GetByte_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_GetListStringByStr_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_GetListIntByStr_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_GetSqrDis_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_InitBaseXmlData_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_IsActiveScene_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_StringFormat_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_GetSystemInfo_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_GetDeviceUniqueIdentifierMd5_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_GetLoginToken_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_Decompress_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_GetDistance_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_ReturnStrWithoutEmoji_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_ContainsInvalidSymbol_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_ByteToString_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_ConvertStringToDateTime_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_GetDateTimeByAdd_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_GetMacAddress_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_LuaFormatStr_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_GetIntPlayerPrefs_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_GetClipLength_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_DecodeBitOperation_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_SetParticleRateOverTime_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_SetParticleDurationTime_xlua_st__hotfix = null;
        static XLua.LuaDLL.lua_CSFunction _m_SubEmojy_xlua_st__hotfix = null;
		
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int __CreateInstance(RealStatePtr L)
		{
			return LuaAPI.luaL_error(L, "CommonTool does not have a constructor!");
		}
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetLoadAssetGameType_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
                int _gameType = LuaAPI.xlua_tointeger(L, 1);
                
                CommonTool.SetLoadAssetGameType( _gameType );
                
                
                
                return 0;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadResource_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& translator.Assignable<LoadBundleType>(L, 2)) 
                {
                    string _path = LuaAPI.lua_tostring(L, 1);
                    LoadBundleType _loadType;translator.Get(L, 2, out _loadType);
                    
                        UnityEngine.Object gen_ret = CommonTool.LoadResource( _path, _loadType );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    string _path = LuaAPI.lua_tostring(L, 1);
                    string _abMode = LuaAPI.lua_tostring(L, 2);
                    bool _isSync = LuaAPI.lua_toboolean(L, 3);
                    
                        UnityEngine.Object gen_ret = CommonTool.LoadResource( _path, _abMode, _isSync );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
                {
                    string _path = LuaAPI.lua_tostring(L, 1);
                    string _abMode = LuaAPI.lua_tostring(L, 2);
                    
                        UnityEngine.Object gen_ret = CommonTool.LoadResource( _path, _abMode );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN&& (LuaAPI.lua_isnil(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING)) 
                {
                    string _path = LuaAPI.lua_tostring(L, 1);
                    string _abMode = LuaAPI.lua_tostring(L, 2);
                    bool _isSync = LuaAPI.lua_toboolean(L, 3);
                    string _path_out = LuaAPI.lua_tostring(L, 4);
                    
                        UnityEngine.Object gen_ret = CommonTool.LoadResource( _path, _abMode, _isSync, ref _path_out );
                        translator.Push(L, gen_ret);
                        LuaAPI.lua_pushstring(L, _path_out);
                    
                    
                    
                    return 2;
                }
                
            
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CommonTool.LoadResource!");
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadLuaFile_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                string _file = LuaAPI.lua_tostring(L, 1);
                bool _dicUseDefaultLoad = LuaAPI.lua_toboolean(L, 2);
                
                    string gen_ret = CommonTool.LoadLuaFile( _file, _dicUseDefaultLoad );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetSystemLanguage_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                
                    string gen_ret = CommonTool.GetSystemLanguage(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetTimeStamp_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 0) 
                {
                    
                        long gen_ret = CommonTool.GetTimeStamp(  );
                        LuaAPI.lua_pushint64(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 1&& translator.Assignable<System.DateTime>(L, 1)) 
                {
                    System.DateTime _dt;translator.Get(L, 1, out _dt);
                    
                        int gen_ret = CommonTool.GetTimeStamp( _dt );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CommonTool.GetTimeStamp!");
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetTimeStampMs_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                
                    long gen_ret = CommonTool.GetTimeStampMs(  );
                    LuaAPI.lua_pushint64(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetDate_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                
                    System.DateTime gen_ret = CommonTool.GetDate(  );
                    translator.Push(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_TimeStampCoveDateTime_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                long _t = LuaAPI.lua_toint64(L, 1);
                
                    string gen_ret = CommonTool.TimeStampCoveDateTime( _t );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetMD5_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                string _pToBeEncrypted = LuaAPI.lua_tostring(L, 1);
                
                    string gen_ret = CommonTool.GetMD5( _pToBeEncrypted );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddAudioSource_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                
                    UnityEngine.AudioSource gen_ret = CommonTool.AddAudioSource(  );
                    translator.Push(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetVector3ByStr_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                string _vectorStr = LuaAPI.lua_tostring(L, 1);
                
                    UnityEngine.Vector3 gen_ret = CommonTool.GetVector3ByStr( _vectorStr );
                    translator.PushUnityEngineVector3(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetByte_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                string _str = LuaAPI.lua_tostring(L, 1);
                
                    byte[] gen_ret = CommonTool.GetByte( _str );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetListStringByStr_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                string _str = LuaAPI.lua_tostring(L, 1);
                
                    string[] gen_ret = CommonTool.GetListStringByStr( _str );
                    translator.Push(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetListIntByStr_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                string _str = LuaAPI.lua_tostring(L, 1);
                
                    System.Collections.Generic.List<int> gen_ret = CommonTool.GetListIntByStr( _str );
                    translator.Push(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetSqrDis_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                UnityEngine.Vector3 _pointA;translator.Get(L, 1, out _pointA);
                UnityEngine.Vector3 _pointB;translator.Get(L, 2, out _pointB);
                
                    float gen_ret = CommonTool.GetSqrDis( _pointA, _pointB );
                    LuaAPI.lua_pushnumber(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitBaseXmlData_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                string _xmlPath = LuaAPI.lua_tostring(L, 1);
                
                CommonTool.InitBaseXmlData( _xmlPath );
                
                
                
                return 0;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsActiveScene_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                string _scenceName = LuaAPI.lua_tostring(L, 1);
                
                    bool gen_ret = CommonTool.IsActiveScene( _scenceName );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_StringFormat_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                string _format = LuaAPI.lua_tostring(L, 1);
                string _param = LuaAPI.lua_tostring(L, 2);
                
                    string gen_ret = CommonTool.StringFormat( _format, _param );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetSystemInfo_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                
                    string gen_ret = CommonTool.GetSystemInfo(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetDeviceUniqueIdentifierMd5_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                
                    string gen_ret = CommonTool.GetDeviceUniqueIdentifierMd5(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetLoginToken_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
                {
                    string _token = LuaAPI.lua_tostring(L, 1);
                    
                        string gen_ret = CommonTool.GetLoginToken( _token );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 0) 
                {
                    
                        string gen_ret = CommonTool.GetLoginToken();
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CommonTool.GetLoginToken!");
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Decompress_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                string _str = LuaAPI.lua_tostring(L, 1);
                
                    string gen_ret = CommonTool.Decompress( _str );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetDistance_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                double _lat1 = LuaAPI.lua_tonumber(L, 1);
                double _lng1 = LuaAPI.lua_tonumber(L, 2);
                double _lat2 = LuaAPI.lua_tonumber(L, 3);
                double _lng2 = LuaAPI.lua_tonumber(L, 4);
                
                    double gen_ret = CommonTool.GetDistance( _lat1, _lng1, _lat2, _lng2 );
                    LuaAPI.lua_pushnumber(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ReturnStrWithoutEmoji_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                string _str = LuaAPI.lua_tostring(L, 1);
                
                    string gen_ret = CommonTool.ReturnStrWithoutEmoji( _str );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ContainsInvalidSymbol_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                string _str = LuaAPI.lua_tostring(L, 1);
                
                    string gen_ret = CommonTool.ContainsInvalidSymbol( _str );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ByteToString_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                byte[] _bytes = LuaAPI.lua_tobytes(L, 1);
                
                    string gen_ret = CommonTool.ByteToString( _bytes );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ConvertStringToDateTime_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                string _str = LuaAPI.lua_tostring(L, 1);
                
                    string gen_ret = CommonTool.ConvertStringToDateTime( _str );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetDateTimeByAdd_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                string _timeStamp = LuaAPI.lua_tostring(L, 1);
                int _addSenconds = LuaAPI.xlua_tointeger(L, 2);
                
                    string gen_ret = CommonTool.GetDateTimeByAdd( _timeStamp, _addSenconds );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetMacAddress_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                
                CommonTool.GetMacAddress(  );
                
                
                
                return 0;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LuaFormatStr_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                string _value = LuaAPI.lua_tostring(L, 1);
                LuaTable _param = (LuaTable)translator.GetObject(L, 2, typeof(LuaTable));
                
                    string gen_ret = CommonTool.LuaFormatStr( _value, _param );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetIntPlayerPrefs_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    string _getName = LuaAPI.lua_tostring(L, 1);
                    int _defaultValue = LuaAPI.xlua_tointeger(L, 2);
                    
                        int gen_ret = CommonTool.GetIntPlayerPrefs( _getName, _defaultValue );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
                {
                    string _getName = LuaAPI.lua_tostring(L, 1);
                    
                        int gen_ret = CommonTool.GetIntPlayerPrefs( _getName );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CommonTool.GetIntPlayerPrefs!");
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetClipLength_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                UnityEngine.Animator _anim = (UnityEngine.Animator)translator.GetObject(L, 1, typeof(UnityEngine.Animator));
                string _clipName = LuaAPI.lua_tostring(L, 2);
                
                    float gen_ret = CommonTool.GetClipLength( _anim, _clipName );
                    LuaAPI.lua_pushnumber(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DecodeBitOperation_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                int _a = LuaAPI.xlua_tointeger(L, 1);
                int _b = LuaAPI.xlua_tointeger(L, 2);
                
                    int gen_ret = CommonTool.DecodeBitOperation( _a, _b );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetParticleRateOverTime_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                UnityEngine.ParticleSystem _parentParticle = (UnityEngine.ParticleSystem)translator.GetObject(L, 1, typeof(UnityEngine.ParticleSystem));
                float _burstTime = (float)LuaAPI.lua_tonumber(L, 2);
                
                CommonTool.SetParticleRateOverTime( _parentParticle, _burstTime );
                
                
                
                return 0;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetParticleDurationTime_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                UnityEngine.ParticleSystem _parentParticle = (UnityEngine.ParticleSystem)translator.GetObject(L, 1, typeof(UnityEngine.ParticleSystem));
                float _DurationTime = (float)LuaAPI.lua_tonumber(L, 2);
                
                CommonTool.SetParticleDurationTime( _parentParticle, _DurationTime );
                
                
                
                return 0;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SubEmojy_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
            
                string _descriptionName = LuaAPI.lua_tostring(L, 1);
                
                    string gen_ret = CommonTool.SubEmojy( _descriptionName );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            } finally {
            }
        }
        
		
		
        
		
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(CommonTool);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 37, 0, 0);
			
				Utils.RegisterFunc(L, Utils.CLS_IDX, "SetLoadAssetGameType", _m_SetLoadAssetGameType_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadResource", _m_LoadResource_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadLuaFile", _m_LoadLuaFile_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSystemLanguage", _m_GetSystemLanguage_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "GetTimeStamp", _m_GetTimeStamp_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "GetTimeStampMs", _m_GetTimeStampMs_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "GetDate", _m_GetDate_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "TimeStampCoveDateTime", _m_TimeStampCoveDateTime_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "GetMD5", _m_GetMD5_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "AddAudioSource", _m_AddAudioSource_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "GetVector3ByStr", _m_GetVector3ByStr_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "GetByte", _m_GetByte_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "GetListStringByStr", _m_GetListStringByStr_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "GetListIntByStr", _m_GetListIntByStr_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSqrDis", _m_GetSqrDis_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "InitBaseXmlData", _m_InitBaseXmlData_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "IsActiveScene", _m_IsActiveScene_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "StringFormat", _m_StringFormat_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSystemInfo", _m_GetSystemInfo_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "GetDeviceUniqueIdentifierMd5", _m_GetDeviceUniqueIdentifierMd5_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "GetLoginToken", _m_GetLoginToken_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "Decompress", _m_Decompress_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "GetDistance", _m_GetDistance_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "ReturnStrWithoutEmoji", _m_ReturnStrWithoutEmoji_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "ContainsInvalidSymbol", _m_ContainsInvalidSymbol_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "ByteToString", _m_ByteToString_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "ConvertStringToDateTime", _m_ConvertStringToDateTime_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "GetDateTimeByAdd", _m_GetDateTimeByAdd_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "GetMacAddress", _m_GetMacAddress_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "LuaFormatStr", _m_LuaFormatStr_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "GetIntPlayerPrefs", _m_GetIntPlayerPrefs_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "GetClipLength", _m_GetClipLength_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "DecodeBitOperation", _m_DecodeBitOperation_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "SetParticleRateOverTime", _m_SetParticleRateOverTime_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "SetParticleDurationTime", _m_SetParticleDurationTime_xlua_st_);
            
				Utils.RegisterFunc(L, Utils.CLS_IDX, "SubEmojy", _m_SubEmojy_xlua_st_);
            
			
			Utils.EndClassRegister(type, L, translator);
		}
        
    }
}
