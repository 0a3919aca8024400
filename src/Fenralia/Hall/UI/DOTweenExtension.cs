using System;
using DG.Tweening;
using TMPro;

namespace Fenralia.Hall.UI
{
    public static class DOTweenExtension
    {
        /// <summary>
        /// Counts the text from 'from' to 'to' over duration through the object's
        /// TMPNumberScrollEffect (added when missing), each value written by formator.
        /// </summary>
        public static Tweener DONumberScroll(this TMP_Text text, Func<float, string> formator, float from, float to, float duration)
        {
            var effect = text.GetComponent<TMPNumberScrollEffect>();
            if (effect == null)
            {
                effect = text.gameObject.AddComponent<TMPNumberScrollEffect>();
            }

            effect.Formator = formator;
            return effect.Play(from, to, duration);
        }
    }
}
