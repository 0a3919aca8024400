/*
 * Passes clicks on this object on to whatever handler is assigned to Target, and ignores them
 * while Target is null.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace IXSAVEX.UI
{
    [RequireComponent(typeof(Blaze.UI.RaycastBlocker))]
    public class PointerClickForwarder : MonoBehaviour, IPointerClickHandler
    {
        public IPointerClickHandler Target;

        public void OnPointerClick(PointerEventData eventData)
        {
            if (Target != null)
            {
                Target.OnPointerClick(eventData);
            }
        }
    }
}
