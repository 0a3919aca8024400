// Stand-in for the Unity engine's Camera component. Plain: it holds its settings and renders nothing.
namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        public int cullingMask { get; set; } = -1;
    }
}
