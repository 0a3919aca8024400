// Stand-in for the Unity engine's UI core: Canvas (its sorting settings), RectTransform (anchors,
// pivot, size and the rect they give inside the parent's rect), RectOffset, TextAnchor and the
// layout's driven-properties tracker. Plain: nothing is drawn.
using System;

namespace UnityEngine
{
    [RequireComponent(typeof(RectTransform))]
    public partial class Canvas : Behaviour
    {
        public int sortingOrder { get; set; }
        public bool overrideSorting { get; set; }
    }

    public partial class RectTransform : Transform
    {
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        public Vector2 anchoredPosition { get; set; }

        /// <summary>The rect around the pivot: sizeDelta plus the anchors' share of the parent rect.</summary>
        public Rect rect
        {
            get
            {
                var size = sizeDelta;
                if (parent is RectTransform p)
                {
                    var parentSize = p.rect.size;
                    size += new Vector2((anchorMax.x - anchorMin.x) * parentSize.x, (anchorMax.y - anchorMin.y) * parentSize.y);
                }
                return new Rect(-pivot.x * size.x, -pivot.y * size.y, size.x, size.y);
            }
        }
    }

    [Serializable]
    public partial class RectOffset
    {
        public int left { get; set; }
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }

        public int horizontal
        {
            get { return left + right; }
        }

        public int vertical
        {
            get { return top + bottom; }
        }
    }

    public enum TextAnchor
    {
        UpperLeft,
    }

    [Flags]
    public enum DrivenTransformProperties
    {
        AnchoredPosition = 1,
        Anchors = 2,
        SizeDelta = 4,
    }

    /// <summary>Marks what a layout drives; the editor uses it, so here it records nothing.</summary>
    public partial struct DrivenRectTransformTracker
    {
        public void Add(Object driver, RectTransform rectTransform, DrivenTransformProperties drivenProperties)
        {
        }
    }
}
