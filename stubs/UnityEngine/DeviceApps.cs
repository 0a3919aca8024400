// Stand-in for the device's app plug-ins (com.blaze.unityplugin.AppUtility, com.fenralia.hall.AppUtility)
// and its native web view (com.blaze.unityplugin.WebView, reached through AndroidJavaObject). Plain:
// answers come from state the host or a test sets; a call whose answer is not set throws, as a
// missing Java method does; calls that answer nothing are kept in Requests.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public static partial class Device
    {
        /// <summary>The clipboard: setClipboardText keeps the text, getClipboardText reads it.</summary>
        public static string ClipboardText = string.Empty;

        /// <summary>The package names isAppInstalled finds.</summary>
        public static readonly List<string> InstalledPackages = new List<string>();

        /// <summary>Answers of getMachineCode, GetOldMachineCode and getOcpc; null throws.</summary>
        public static string MachineCode, OldMachineCode, Ocpc;

        /// <summary>Calls that answer nothing, in order, as "method(arg, arg)".</summary>
        public static readonly List<string> Requests = new List<string>();

        /// <summary>The web view's pages as loadURL, goBack and goForward leave them; WebPage is the shown one.</summary>
        public static readonly List<string> WebHistory = new List<string>();
        public static int WebPage = -1;

        [ModuleInitializer]
        internal static void AnswerPlugins()
        {
            const string blaze = "com.blaze.unityplugin.AppUtility.", hall = "com.fenralia.hall.AppUtility.", web = "com.blaze.unityplugin.WebView.";
            Calls[blaze + "setClipboardText"] = a => ClipboardText = (string)a[0];
            Calls[blaze + "getClipboardText"] = a => Answer(ClipboardText, "getClipboardText");
            Calls[blaze + "isAppInstalled"] = a => InstalledPackages.Contains((string)a[0]);
            Calls[hall + "getMachineCode"] = a => Answer(MachineCode, "getMachineCode");
            Calls[hall + "GetOldMachineCode"] = a => Answer(OldMachineCode, "GetOldMachineCode");
            Calls[hall + "getOcpc"] = a => Answer(Ocpc, "getOcpc");
            foreach (var name in new[] { blaze + "install", blaze + "openUrl", blaze + "startActivity", hall + "pickImage",
                hall + "requestPermissions", hall + "startRecordScreen", hall + "stopRecordScreen", web + "loadHTML",
                web + "evaluateJS", web + "clearCookies", web + "setMargins", web + "setUserAgent", web + "setVisibility",
                web + "setStyle", web + "setKeyboardVisible", web + "addCustomHeader", web + "removeCustomHeader", web + "clearCustomHeaders" })
            {
                var method = name.Substring(name.LastIndexOf('.') + 1);
                Calls[name] = a => Record(method, a);
            }
            Calls[web + "loadURL"] = a =>
            {
                WebHistory.RemoveRange(WebPage + 1, WebHistory.Count - WebPage - 1);
                WebHistory.Add((string)a[0]);
                WebPage++;
                return Record("loadURL", a);
            };
            Calls[web + "goBack"] = a => WebPage > 0 ? --WebPage : WebPage;
            Calls[web + "goForward"] = a => WebPage < WebHistory.Count - 1 ? ++WebPage : WebPage;
            Calls[web + "canGoBack"] = a => WebPage > 0;
            Calls[web + "canGoForward"] = a => WebPage < WebHistory.Count - 1;
        }

        private static object Answer(string value, string method)
        {
            if (value == null) throw new InvalidOperationException("java.lang.NoSuchMethodError: " + method + " has no answer set");
            return value;
        }

        private static object Record(string method, object[] args)
        {
            Requests.Add(method + "(" + string.Join(", ", args) + ")");
            return null;
        }
    }

    public partial class AndroidJavaObject
    {
        private readonly string mClassName;

        public AndroidJavaObject(string className, params object[] args)
        {
            mClassName = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Device.Call(mClassName, methodName, args, null);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return (T)Device.Call(mClassName, methodName, args, typeof(T));
        }
    }
}
