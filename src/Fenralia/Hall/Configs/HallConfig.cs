/*
 * Holds hall-level settings such as entry and built-in sandbox names and channel identifiers as
 * one lazily created shared instance. create starts from defaults, overwrites them from the
 * bundled hall.config text resource and then from the same-named file in the persistent data
 * folder, creating that folder when absent. Save writes all public fields back to the persistent
 * file.
 */
using System.IO;
using Blaze.Framework;
using Blaze.Framework.Logging;
using UnityEngine;

namespace Fenralia.Hall.Configs
{
    public sealed class HallConfig
    {
        public int AID;

        /// <summary>
        ///     存放在StreamingAssets中的盒子名称
        /// </summary>
        public string[] BuiltInSandboxes;

        public int DLID;

        /// <summary>
        ///     大厅入口盒子名称
        /// </summary>
        public string EntrySandbox;

        public const string FileName = "hall.config";


        //WebGL强制玩游戏完成后，再弹出下载框的时间
        public int ForceLocalSiteTime;

        /// <summary>
        ///     渠道号
        /// </summary>
        public string SID;

        /// <summary>
        ///     微信Appid
        /// </summary>
        public string WeChatAppId;

        private static HallConfig mInstance;

        public HallConfig()
        {
        }

        public static HallConfig Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = create();
                }

                return mInstance;
            }
        }

        public void Save()
        {
            var json = JsonUtility.ToJson(this, false);
            File.WriteAllText(mConfigFilePath, json);
        }

        private static HallConfig create()
        {
            var config = new HallConfig();
            var builtin = Resources.Load<TextAsset>(FileName);
            if (builtin != null)
                JsonUtility.FromJsonOverwrite(builtin.text, config);

            var dir = Path.GetDirectoryName(mConfigFilePath);
            if (Directory.Exists(dir))
            {
                if (File.Exists(mConfigFilePath))
                {
                    // Applied after the bundled resource, so values saved on the device take
                    // precedence field by field, and fields absent from the file keep the bundled
                    // values.
                    JsonUtility.FromJsonOverwrite(File.ReadAllText(mConfigFilePath), config);
                }
            }
            else
            {
                Directory.CreateDirectory(dir);
            }
            return config;
        }

        /// <summary>
        /// Static field initializers complete before the Instance getter first runs, so create sees
        /// this path already set.
        /// </summary>
        private static readonly string mConfigFilePath = Path.Combine(PathUtility.PersistentDataPath, FileName);
        private static readonly Blaze.Framework.Logging.Logger mLogger = LogManager.GetLogger(typeof (HallConfig));
    }
}
