// Stand-in for the engine's scene management namespace. Plain: so far only the namespace that
// AssetBundleManager imports; no scenes are loaded.
namespace UnityEngine.SceneManagement
{
    public partial class SceneManager
    {
    }
}
