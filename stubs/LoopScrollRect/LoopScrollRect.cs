// Stand-in for the LoopScrollRect UI component (a scroll view that recycles its cells). Plain: it
// holds its settings and scrolls nothing.
namespace UnityEngine.UI
{
    public partial class LoopScrollRect : MonoBehaviour
    {
        public enum MovementType
        {
            Unrestricted,
            Elastic,
        }

        public int totalCount { get; set; }
        public RectTransform content { get; set; }
        public Scrollbar horizontalScrollbar { get; set; }
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; }
        public MovementType movementType { get; set; } = MovementType.Elastic;
        public Vector2 velocity { get; set; }
    }
}
