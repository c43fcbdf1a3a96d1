// Generated binding code of this project: hands each wrap of CSObjectWrap to the translator,
// which loads it when its type is first reached from Lua.
using System;

namespace XLua
{
    public class XLua_Gen_Initer_Register__
    {
        /// <summary>
        /// Runs through LuaEnv's initers with the translator. Each line below ties one C# type to
        /// its wrap's __Register, so that wrap loads only when Lua first reaches the type, and a
        /// type left out gets no wrap from this method.
        /// </summary>
        static void wrapInit(LuaEnv luaenv, ObjectTranslator translator)
        {
            translator.DelayWrapLoader(typeof(CallByMainThird), XLua.CSObjectWrap.CallByMainThirdWrap.__Register);
            translator.DelayWrapLoader(typeof(CameraRayCast), XLua.CSObjectWrap.CameraRayCastWrap.__Register);
            translator.DelayWrapLoader(typeof(CommonTool), XLua.CSObjectWrap.CommonToolWrap.__Register);
            translator.DelayWrapLoader(typeof(CoroutinetTool), XLua.CSObjectWrap.CoroutinetToolWrap.__Register);
            translator.DelayWrapLoader(typeof(Service.NetMsgParseStatus), XLua.CSObjectWrap.ServiceNetMsgParseStatusWrap.__Register);
            translator.DelayWrapLoader(typeof(Service.TcpStatus), XLua.CSObjectWrap.ServiceTcpStatusWrap.__Register);
            translator.DelayWrapLoader(typeof(System.AppDomain), XLua.CSObjectWrap.SystemAppDomainWrap.__Register);
            translator.DelayWrapLoader(typeof(System.IFormatProvider), XLua.CSObjectWrap.SystemIFormatProviderWrap.__Register);
            translator.DelayWrapLoader(typeof(TimerBehaviour), XLua.CSObjectWrap.TimerBehaviourWrap.__Register);
            translator.DelayWrapLoader(typeof(TweenAlpha), XLua.CSObjectWrap.TweenAlphaWrap.__Register);
            translator.DelayWrapLoader(typeof(TweenLoopType), XLua.CSObjectWrap.TweenLoopTypeWrap.__Register);
            translator.DelayWrapLoader(typeof(TweenType), XLua.CSObjectWrap.TweenTypeWrap.__Register);
            translator.DelayWrapLoader(typeof(UISpriteLanguage), XLua.CSObjectWrap.UISpriteLanguageWrap.__Register);
            translator.DelayWrapLoader(typeof(UIText), XLua.CSObjectWrap.UITextWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.UI.CanvasUpdate), XLua.CSObjectWrap.UnityEngineUICanvasUpdateWrap.__Register);
            translator.DelayWrapLoader(typeof(ValviRia.Game.FacebookUtils), XLua.CSObjectWrap.ValviRiaGameFacebookUtilsWrap.__Register);
        }

        /// <summary>
        /// Runs once per AppDomain, adding wrapInit to LuaEnv's initers a single time.
        /// </summary>
        static XLua_Gen_Initer_Register__()
        {
            LuaEnv.AddIniter(wrapInit);
        }
    }

    public partial class ObjectTranslator
    {
        /// <summary>
        /// Instantiating the class when ObjectTranslator's static fields are initialized runs the
        /// static constructor above. Without this field, wrapInit would only be added if other code
        /// touched XLua_Gen_Initer_Register__.
        /// </summary>
        static XLua_Gen_Initer_Register__ s_gen_reg_dumb_obj = new XLua_Gen_Initer_Register__();
    }
}
