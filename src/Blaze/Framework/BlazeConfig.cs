/*
 * Holds app settings serialized with Unity's JsonUtility, built in two layers: defaults come from
 * a Resources text asset named blaze.config, and values from a file of the same name in the
 * persistent data path override them. Instance builds the merged object on first access and caches
 * it. Save writes the current fields to the persistent file and Restore deletes that file.
 * LoadFromPersistent reads only the persistent file and returns null when it is absent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Blaze.Framework.Logging;
using UnityEngine;

namespace Blaze.Framework
{
    public sealed class BlazeConfig
    {
        public int AppVersionCode = 12;

        /// <summary>
        /// 是否启用Debugger调试程序
        /// </summary>
        public bool AttachDebugger;

        public string BuildConfigType;
        public string Channel;

        public const string FileName = "blaze.config";

        /// <summary>
        /// 强制使用代码中的shader
        /// </summary>
        public bool FixShaderReference;

        /// <summary>
        /// 入口服务器地址
        /// </summary>
        public string EntryServer = "http://localhost:8921";

        public bool LogEnabled;
        public List<string> LogExcept = new List<string>();
        public List<string> LogOnly = new List<string>();
        public string LoginServer;
        public int LogLevel;
        public bool Multithreaded = true;

        /// <summary>
        /// 公开版本，线上发布版
        /// </summary>
        public bool PublicRelease;

        /// <summary>
        /// 资源服务器地址
        /// </summary>
        public string ResourceServer = "localhost:8921";

        public int ResVersionCode;
        public string Sdk;

        public int SimulateLoadingDelay;
        public bool SimulateRuntime;
        public bool SkipSplashScreen;

        public bool Console;
        private static readonly Logger mLogger = LogManager.GetLogger(typeof(BlazeConfig));

        private static readonly string mConfigFilePath =
            Path.Combine(PathUtility.PersistentDataPath, FileName);

        private static BlazeConfig mInstance;

        /// <summary>
        /// The merged config is built once by create, so later edits to either file are not picked
        /// up through this property.
        /// </summary>
        public static BlazeConfig Instance
        {
            get
            {
                if (mInstance == null)
                    mInstance = create();

                return mInstance;
            }
        }

        public static BlazeConfig LoadFromPersistent()
        {
            if (!File.Exists(mConfigFilePath)) return null;

            var ret = new BlazeConfig();
            var json = File.ReadAllText(mConfigFilePath);
            // FromJsonOverwrite only sets fields present in the JSON, so missing keys keep their
            // field initializers; for example, AppVersionCode stays 12.
            JsonUtility.FromJsonOverwrite(json, ret);

            return ret;
        }

        public static BlazeConfig LoadFromResource()
        {
            var ret = new BlazeConfig();
            var resource = Resources.Load<TextAsset>(FileName);
            // With no resource found, the result carries only the field initializers, so this
            // method never returns null.
            if (resource != null) JsonUtility.FromJsonOverwrite(resource.text, ret);

            return ret;
        }

        public static void Restore()
        {
            if (File.Exists(mConfigFilePath))
                File.Delete(mConfigFilePath);
        }

        public void Save()
        {
            // The false argument gives compact output, and every public field is written, so the
            // saved file overrides all resource values the next time the config is loaded.
            var json = JsonUtility.ToJson(this, false);
            File.WriteAllText(mConfigFilePath, json);
        }

        private static BlazeConfig create()
        {
            var ret = LoadFromResource();

            var directory = Path.GetDirectoryName(mConfigFilePath);
            // A missing persistent directory is created here so that a later Save can write the
            // file.
            if (Directory.Exists(directory))
            {
                if (File.Exists(mConfigFilePath))
                {
                    var json = File.ReadAllText(mConfigFilePath);
                    JsonUtility.FromJsonOverwrite(json, ret);
                    if (Application.isPlaying) mLogger.Debug($"Overwrite config: {mConfigFilePath}");
                }
            }
            else
            {
                Directory.CreateDirectory(directory);
            }

            return ret;
        }
    }
}
