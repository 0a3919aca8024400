// Stand-in for the engine's UI module (UnityEngine.UI): LayoutGroup with the layout arithmetic its
// subclasses use (children, padding, alignment, child placement from the top-left), and plain
// GridLayoutGroup, ScrollRect and Scrollbar holding their settings. The layout pass runs each frame.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract partial class LayoutGroup : MonoBehaviour
    {
        [SerializeField] protected RectOffset m_Padding = new RectOffset();
        [SerializeField] protected TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;
        protected DrivenRectTransformTracker m_Tracker;
        private readonly List<RectTransform> mRectChildren = new List<RectTransform>();
        private Vector2 mPreferredSize;

        public RectOffset padding { get { return m_Padding; } set { SetProperty(ref m_Padding, value); } }
        public TextAnchor childAlignment { get { return m_ChildAlignment; } set { SetProperty(ref m_ChildAlignment, value); } }
        public float preferredWidth { get { return mPreferredSize.x; } }
        public float preferredHeight { get { return mPreferredSize.y; } }

        protected RectTransform rectTransform
        {
            get { return (RectTransform)transform; }
        }

        /// <summary>The active RectTransform children, gathered by CalculateLayoutInputHorizontal.</summary>
        protected List<RectTransform> rectChildren
        {
            get { return mRectChildren; }
        }

        public virtual void CalculateLayoutInputHorizontal()
        {
            mRectChildren.Clear();
            foreach (Transform child in transform)
            {
                // Every active RectTransform child is gathered, including the ones Unity's
                // LayoutGroup leaves out because an ILayoutIgnorer on them ignores layout.
                if (child is RectTransform rect && child.gameObject.activeInHierarchy) mRectChildren.Add(rect);
            }
        }

        public abstract void CalculateLayoutInputVertical();
        public abstract void SetLayoutHorizontal();
        public abstract void SetLayoutVertical();

        /// <summary>Where a block of that size starts inside the padded rect, by childAlignment.</summary>
        protected float GetStartOffset(int axis, float requiredSpaceWithoutPadding)
        {
            var surplus = rectTransform.rect.size[axis] - requiredSpaceWithoutPadding - (axis == 0 ? padding.horizontal : padding.vertical);
            var alignment = (axis == 0 ? (int)childAlignment % 3 : (int)childAlignment / 3) * 0.5f;
            return (axis == 0 ? padding.left : padding.top) + surplus * alignment;
        }

        /// <summary>Places the child at pos from the parent's left (axis 0) or top (axis 1) edge.</summary>
        protected void SetChildAlongAxis(RectTransform rect, int axis, float pos, float size)
        {
            var edge = axis == 0 ? 0f : 1f;
            var min = rect.anchorMin;
            var max = rect.anchorMax;
            var sizeDelta = rect.sizeDelta;
            var position = rect.anchoredPosition;
            min[axis] = max[axis] = edge;
            sizeDelta[axis] = size;
            position[axis] = axis == 0 ? pos + size * rect.pivot.x : -pos - size * (1f - rect.pivot.y);
            rect.anchorMin = min;
            rect.anchorMax = max;
            rect.sizeDelta = sizeDelta;
            rect.anchoredPosition = position;
        }

        protected void SetLayoutInputForAxis(float totalMin, float totalPreferred, float totalFlexible, int axis)
        {
            mPreferredSize[axis] = totalPreferred;
        }

        protected void SetProperty<T>(ref T currentValue, T newValue)
        {
            currentValue = newValue;
        }

        /// <summary>The layout pass the engine runs before drawing: horizontal, then vertical.</summary>
        private void LateUpdate()
        {
            CalculateLayoutInputHorizontal();
            SetLayoutHorizontal();
            CalculateLayoutInputVertical();
            SetLayoutVertical();
        }
    }

    public partial class GridLayoutGroup : LayoutGroup
    {
        public Vector2 cellSize { get; set; } = new Vector2(100, 100);
        public Vector2 spacing { get; set; }

        public override void CalculateLayoutInputVertical()
        {
        }

        /// <summary>
        /// The grid's layout methods are empty, so its children are never moved or sized; Unity's
        /// GridLayoutGroup places them in cells of cellSize, separated by spacing.
        /// </summary>
        public override void SetLayoutHorizontal()
        {
        }

        public override void SetLayoutVertical()
        {
        }
    }

    public partial class ScrollRect : MonoBehaviour
    {
        public enum MovementType
        {
            Unrestricted,
            Elastic,
        }

        public RectTransform content { get; set; }
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        public MovementType movementType { get; set; } = MovementType.Elastic;
        public Vector2 velocity { get; set; }
    }

    public partial class Scrollbar : MonoBehaviour
    {
        private float mValue;

        public float value
        {
            get { return mValue; }
            // Clamped to 0..1 as in Unity, but no value-changed event is raised here.
            set { mValue = Mathf.Clamp01(value); }
        }
    }
}
