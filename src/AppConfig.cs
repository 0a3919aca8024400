/*
 * Holds the application's build and runtime settings as one lazily created shared instance. Values
 * start from the field initializers, are overwritten by a bundled JSON text resource, and then by
 * a JSON file in the persistent data folder, so each later source wins only for the fields it
 * contains. Save writes the current public fields back to that persistent file, which the next
 * launch reads last.
 */
using System.IO;

public class AppConfig
{
    public int AppVersionCode = 1;

    private static AppConfig mInstance;
    public const string AssetBundleExtension = ".b";

    /// <summary>
    ///     附加调试器
    /// </summary>
    public bool AttachDebugger;

    public string BuildConfigType;

    public string DebuggerIp = "localhost";

    /// <summary>
    ///     ZeroBrane安装包目录
    /// </summary>
    public string DebuggerPath = "C:\\clould\\win\\ZeroBraneStudio\\lualibs\\mobdebug";

    /// <summary>
    ///     强制大厅进入的界面状态，- 1表示正常登陆
    /// </summary>
    public int EntryUIStateOverride;

    public string EntryServer = "http://203.0.113.10:8038";
    public int LogLevel = 2;

    /// <summary>
    ///     白式服使用，需要登录其他的服务器，登录后更新路由
    /// </summary>
    public string LoginServer;
    public bool Multithreaded = true;
    public bool PublicRelease;
    public int ResVersionCode;

    public string ResourceServer = "localhost:8921";

    public string Sdk;
    public int SimulateLoadingDelay;
    public bool SimulateRuntime;
    public bool SkipSplashScreen;

    internal static string LuaScriptsPackName
    {
        get { return "scripts.pk"; }
    }

    internal static string UnpackKey
    {
        get { return "UNPACK_KEY_PLACEHOLDER"; }
    }

    internal static string VersionPackName
    {
        get { return "version.pk"; }
    }

    public static AppConfig Instance
    {
        get
        {
            if (mInstance == null)
            {
                // Each stage overwrites rather than replaces, so a field missing from a JSON
                // source keeps its earlier value; a persistent file holding only LogLevel changes
                // nothing else.
                mInstance = new AppConfig();

                var builtin = UnityEngine.Resources.Load<UnityEngine.TextAsset>("build.config");
                if (builtin != null)
                    UnityEngine.JsonUtility.FromJsonOverwrite(builtin.text, mInstance);

                var dir = Path.GetDirectoryName(mConfigFilePath);
                if (Directory.Exists(dir))
                {
                    if (File.Exists(mConfigFilePath))
                        UnityEngine.JsonUtility.FromJsonOverwrite(File.ReadAllText(mConfigFilePath), mInstance);
                }
                else
                {
                    // The missing folder is created here so that a later Save can write the file;
                    // nothing is read on this first run.
                    Directory.CreateDirectory(dir);
                }
            }

            return mInstance;
        }
    }

    public void Save()
    {
        // JsonUtility writes only public instance fields, so the static instance and the constants
        // are not stored; false keeps the output compact.
        var json = UnityEngine.JsonUtility.ToJson(this, false);
        File.WriteAllText(mConfigFilePath, json);
    }

    private static readonly string mConfigFilePath = Path.Combine(Blaze.Framework.PathUtility.PersistentDataPath, "app.config");
}
