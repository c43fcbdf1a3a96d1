/*
 * Exposes the Facebook SDK to Lua as static calls that answer through LuaFunction callbacks,
 * mostly with one of the integer status codes declared here. Init must finish before the query
 * methods can succeed. GetUserInfo, GetUserToken and AppRequest first check initialization and
 * then login, returning state_failed_initialized or state_failed_logged_in at once. Otherwise they
 * report state_succeed or state_failed. The login methods call back with no arguments whatever the
 * outcome.
 */
using Facebook.Unity;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace ValviRia.Game
{
    [LuaCallCSharp(GenFlag.No)]
    public class FacebookUtils
    {
        /// <summary>
        /// Status codes passed to Lua callbacks as the first argument.
        /// </summary>
        public const int state_succeed = 1000;
        public const int state_screen_shot_start = 1997;
        public const int state_screen_shot_end = 1998;
        public const int state_ok = 1999;
        public const int state_failed = 2000;
        public const int state_failed_initialized = 2001;
        public const int state_failed_logged_in = 2002;
        public const int state_failed_publish_actions = 2003;

        public static bool IsInitialized
        {
            get { return FB.IsInitialized; }
        }

        public static void Init(LuaFunction callback = null)
        {
            FB.Init(() =>
            {
                if (callback != null)
                    callback.Call();
            });
        }

        public static bool IsLoggedIn
        {
            get { return FB.IsLoggedIn; }
        }

        public static bool IsLoggedInWithPublishActions
        {
            // True only when logged in and the current token's permission list contains
            // publish_actions.
            get { return FB.IsLoggedIn && (AccessToken.CurrentAccessToken.Permissions as List<string>).Contains("publish_actions"); }
        }

        public static void LoginForRead(LuaFunction callback, params string[] permissions)
        {
            // A missing or empty permission list skips the SDK and calls back immediately, the
            // same way a finished login does, so Lua cannot tell the two apart.
            if (permissions == null || permissions.Length <= 0)
            {
                if (callback != null)
                    callback.Call();
                return;
            }
            FB.LogInWithReadPermissions(permissions, result =>
            {
                if (callback != null)
                    callback.Call();
            });
        }

        public static void LoginForPublish(LuaFunction callback, params string[] permissions)
        {
            FB.LogInWithPublishPermissions(permissions, result =>
            {
                if (callback != null)
                    callback.Call();
            });
        }

        public static void GetUserInfo(LuaFunction callback)
        {
            // These early failures are reported synchronously, before any request, while SDK
            // results arrive later from the response handler.
            if (!IsInitialized)
            {
                callback.Call(state_failed_initialized);
                return;
            }
            if (!IsLoggedIn)
            {
                callback.Call(state_failed_logged_in);
                return;
            }
            // Graph API request for the signed-in user's id, names, email and a 100x100 picture;
            // on success the callback also gets the raw response text.
            string query = "/me?fields=id,first_name,last_name,email,picture.width(100).height(100)";
            FB.API(query, HttpMethod.GET, result =>
            {
                if (result.Error != null)
                {
                    if (callback != null)
                        callback.Call(state_failed);
                    return;
                }
                if (callback != null)
                    callback.Call(state_succeed, result.RawResult);
            });
        }

        public static void GetUserToken(LuaFunction callback)
        {
            if (!IsInitialized)
            {
                callback.Call(state_failed_initialized);
                return;
            }
            if (!IsLoggedIn)
            {
                callback.Call(state_failed_logged_in);
                return;
            }
            // Being logged in without a current token is reported as state_failed; on success the
            // second argument is the token string.
            if (AccessToken.CurrentAccessToken == null)
            {
                callback.Call(state_failed);
                return;
            }
            Debug.LogError("AccessToken: received");
            if (callback != null)
            {
                callback.Call(state_succeed, AccessToken.CurrentAccessToken.TokenString);
            }
        }

        /// <summary>
        /// Synchronous variant that reads the current token directly, with no initialization or
        /// login checks, so it depends on CurrentAccessToken being set.
        /// </summary>
        public static string GetUserToken()
        {
            return AccessToken.CurrentAccessToken.TokenString;
        }

        public static void AppRequest(string title, string message, LuaFunction callback)
        {
            if (!IsInitialized)
            {
                callback.Call(state_failed_initialized);
                return;
            }
            if (!IsLoggedIn)
            {
                callback.Call(state_failed_logged_in);
                return;
            }
            // Supplies only the message and title, leaving the other request options null or
            // empty.
            FB.AppRequest(message, null, null, null, null, string.Empty, title, (result) =>
            {
                // A cancelled dialog and an error both map to state_failed; only an uncancelled
                // result with no error text counts as success.
                if (!result.Cancelled && string.IsNullOrEmpty(result.Error))
                {
                    if (callback != null)
                        callback.Call(state_succeed);
                }
                else
                {
                    if (callback != null)
                        callback.Call(state_failed);
                }
            });
        }

        public static void ActivateApp()
        {
            FB.ActivateApp();
        }

    }
}
