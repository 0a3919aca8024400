// Stand-in for the device's com.blaze.unityplugin.AssetUtility plug-in, which reads the streaming
// assets packed in the application: here `load` and `exists` read the streaming-assets folder.
using System.IO;
using System.Runtime.CompilerServices;

#pragma warning disable CA2255 // a module initializer registers the handler before any call

namespace UnityEngine
{
    public static partial class Device
    {
        [ModuleInitializer]
        internal static void RegisterAssetUtility()
        {
            Calls["com.blaze.unityplugin.AssetUtility.load"] = args =>
            {
                var path = Path.Combine(Application.streamingAssetsPath, (string)args[0]);
                return File.Exists(path) ? File.ReadAllBytes(path) : null;
            };
            Calls["com.blaze.unityplugin.AssetUtility.exists"] = args => File.Exists(Path.Combine(Application.streamingAssetsPath, (string)args[0]));
        }
    }
}
