using UnityEngine;
using UnityEngine.EventSystems;

namespace Blaze.UI
{
    /// <summary>
    /// Prevent the UI objects from selected.
    /// </summary>
    [AddComponentMenu("SRF/UI/Unselectable")]
    public sealed class Unselectable : MonoBehaviour, ISelectHandler
    {
        // Private fields

        private bool _suspectedSelected;

        public void OnSelect(BaseEventData eventData)
        {
            // Deselect in the next Update().
            _suspectedSelected = true;
        }

        /// <summary>
        /// Deselection waits until Update. It clears only if this object is still selected, so a
        /// selection that has moved elsewhere is left alone.
        /// </summary>
        private void Update()
        {
            if (!_suspectedSelected)
                return;

            if (EventSystem.current.currentSelectedGameObject == gameObject)
                EventSystem.current.SetSelectedGameObject(null);

            _suspectedSelected = false;
        }
    }
}
