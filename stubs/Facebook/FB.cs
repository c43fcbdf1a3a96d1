// Stand-in for the Facebook SDK (a sign-in service, not rebuilt): Init completes, log-in succeeds
// locally with the permissions asked and a generated token, and the Graph API and app requests
// answer with an error, as there is no Facebook server here.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod
    {
        GET,
        POST,
        DELETE,
    }

    public interface IResult
    {
        string Error { get; }
        string RawResult { get; }
        bool Cancelled { get; }
    }

    public interface ILoginResult : IResult
    {
        AccessToken AccessToken { get; }
    }

    public interface IGraphResult : IResult { }

    public interface IAppRequestResult : IResult { }

    internal class Result : ILoginResult, IGraphResult, IAppRequestResult
    {
        public string Error { get; set; }
        public string RawResult { get; set; }
        public bool Cancelled { get; set; }
        public AccessToken AccessToken { get; set; }
    }

    public class AccessToken
    {
        public static AccessToken CurrentAccessToken { get; internal set; }

        public string TokenString { get; internal set; }
        public IEnumerable<string> Permissions { get; internal set; }
    }

    public static class FB
    {
        private const string NoServer = "no Facebook server is reachable from this build";

        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn
        {
            get { return AccessToken.CurrentAccessToken != null; }
        }

        public static void Init(InitDelegate onInitComplete)
        {
            IsInitialized = true;
            if (onInitComplete != null)
            {
                onInitComplete();
            }
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            LogIn(permissions, callback);
        }

        public static void LogInWithPublishPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            LogIn(permissions, callback);
        }

        /// <summary>
        /// Logs in without checking IsInitialized, unlike the Facebook SDK, which throws if called
        /// before Init. It also shows no dialog, so the result is never Cancelled.
        /// </summary>
        private static void LogIn(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            var token = new AccessToken
            {
                TokenString = Guid.NewGuid().ToString("N"),
                Permissions = new List<string>(permissions ?? new string[0]),
            };
            AccessToken.CurrentAccessToken = token;
            if (callback != null)
            {
                callback(new Result { AccessToken = token, RawResult = "{\"access_token\":\"" + token.TokenString + "\"}" });
            }
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
        {
            if (callback != null)
            {
                callback(new Result { Error = NoServer });
            }
        }

        public static void AppRequest(string message, IEnumerable<string> to, IEnumerable<object> filters, IEnumerable<string> excludeIds,
            int? maxRecipients, string data, string title, FacebookDelegate<IAppRequestResult> callback)
        {
            if (callback != null)
            {
                callback(new Result { Error = NoServer });
            }
        }

        /// <summary>
        /// Does nothing, whereas the Facebook SDK logs an app activation event.
        /// </summary>
        public static void ActivateApp()
        {
        }
    }
}
