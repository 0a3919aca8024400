// Stand-in for the engine's UI module (UnityEngine.UI). Plain components holding their settings.
namespace UnityEngine.UI
{
    public partial class RawImage : MonoBehaviour
    {
        public Texture texture { get; set; }
    }
}
