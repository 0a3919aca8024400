using UnityEngine;

namespace Blaze.UI
{
    /// <summary>
    /// An invisible UI target: gives its object a rect that catches pointer events without drawing
    /// anything, so handlers on the object (such as PointerClickForwarder) receive them.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class RaycastBlocker : MonoBehaviour
    {
    }
}
