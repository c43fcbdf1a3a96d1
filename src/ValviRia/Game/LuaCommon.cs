/*
 * Static helpers exposed to Lua. They read Lua globals through the LuaManager singleton and
 * forward the game ID to asset-bundle loading. They also create and destroy objects, draw random
 * values, convert camera coordinates, set particle bursts, format strings and look up fields by
 * reflection. The helpers are independent and share no state with one another.
 */
using System;
using Bundle;
using UnityEngine;
using UnityEngine.Purchasing;
using XLua;

namespace ValviRia.Game
{
    [LuaCallCSharp(GenFlag.No)]
    public class LuaCommon
    {
        private static AES_CBCEncodeForLua mAES_CBCEncodeForLua = new AES_CBCEncodeForLua();
        private static String EditorLuaFilePath = Application.dataPath + "/Resources/";
        public static int GameID = -1;

        public static T GetLuaValue<T>(string tag)
        {
            // GetInPath takes a dotted path such as "A.B.c" and needs LuaManager's environment to
            // exist.
            return BaseMonoInstance<LuaManager>.Instance.mLuaEnv.Global.GetInPath<T>(tag);
        }

        public static void SetGameID(int gameID)
        {
            // Only forwards the ID; the GameID field is left unchanged.
            AssetBundleLoad.SetGameID(gameID);
        }

        /// <summary>
        /// 得到game物体
        /// </summary>
        /// <param name="prefab">预制体</param>
        /// <returns>game物体</returns>
        public static GameObject NewGameObject(UnityEngine.Object prefab)
        {
            UnityEngine.Object obj = GameObject.Instantiate(prefab);
            // The as cast gives null when the clone is not a GameObject, such as when a component
            // is passed as the prefab.
            GameObject gameObject = obj as GameObject;
            return gameObject;
        }

        //得到时间
        public static float GetNowTime()
        {
            // Real time since startup, so it keeps running when Time.timeScale is 0.
            return Time.realtimeSinceStartup;
        }

        /// <summary>
        /// 设置游戏物体不被销毁
        /// </summary>
        /// <param name="go">被设置的游戏物体go</param>
        public static void DontDestroyOnLoad(GameObject go)
        {
            UnityEngine.Object.DontDestroyOnLoad(go);
        }

        /// <summary>
        /// 销毁game物体
        /// </summary>
        /// <param name="go">被销毁的游戏物体</param>
        public static void DestroyGameObj(GameObject go)
        {
            // Unity's overloaded comparison also treats already destroyed objects as null here.
            if (null != go)
            {
                UnityEngine.Object.Destroy(go);
            }

        }

        /// <summary>
        /// 获得一个随机圆
        /// </summary>
        /// <param name="x">最小半径</param>
        /// <param name="y">最大半径</param>
        /// <returns>返回一个Vector2的新值</returns>
        public static Vector2 GetRandomCircle(float x, float y)
        {
            // A random direction with a length drawn from [x, y].
            var point = UnityEngine.Random.insideUnitCircle.normalized * UnityEngine.Random.RandomRange(x, y);
            return point;
        }


        /// <summary>
        /// 转换世界位置：世界 -> UI
        /// </summary>
        /// <param name="worldCamera">世界\摄像机</param>
        /// <param name="UICamera">UI摄像机</param>
        /// <param name="point">世界点</param>
        /// <returns>UI返回点</returns>
        public static Vector3 WorldToUIPosition(Camera worldCamera, Camera UICamera, Vector3 point)
        {
            // The screen point's z is the distance from worldCamera. ScreenToWorldPoint reuses it
            // as the depth in front of the UI camera.
            var screenPos = worldCamera.WorldToScreenPoint(point);
            var uiPos = UICamera.ScreenToWorldPoint(screenPos);
            return uiPos;
        }

        /// <summary>
        /// 得到随机数 int
        /// </summary>
        /// <param name="seed">种子</param>
        /// <param name="min">最小值</param>
        /// <param name="max">最大值</param>
        /// <returns>int型的随机数</returns>
        public static int GetRandomNum(int seed, int min, int max)
        {
            // A fresh generator with the given seed makes each call repeatable. GetRandomNum(5, 0,
            // 3) always returns the same value in 0 to 2, since max is exclusive.
            System.Random random = new System.Random(seed);
            return random.Next(min, max);
        }

        public static int Range(int min, int max)
        {
            // The integer overload excludes max: Range(1, 4) returns 1, 2 or 3.
            return UnityEngine.Random.Range(min, max);
        }

        public static void SetEffectBurst(GameObject gameObject, int num)
        {
            // Needs a ParticleSystem on the object. The emission module is a handle, so SetBurst
            // takes effect without assigning it back.
            var EffectMain = gameObject.GetComponent<ParticleSystem>();
            var emission = EffectMain.emission;
            // Replaces burst slot 0 with one burst of num particles at time 0.
            emission.SetBurst(0, new ParticleSystem.Burst(0f, num));
        }


        /// <summary>
        /// 转换字符串
        /// </summary>
        /// <param name="str">要转换的字符串</param>
        /// <returns>转化后的字符串</returns>
        public static String SubString(string str, params object[] args)
        {
            // Despite the name, this formats the string: SubString("{0}/{1}", 3, 5) returns "3/5".
            return string.Format(str, args);
        }

        public static object GetFile(Type type, string name)
        {
            // Returns the public FieldInfo, or null if there is none, not the field's value.
            return type.GetField(name);
        }

    }
}
