/*
 * Animates a TextMeshPro number from one value to another with a DOTween tween. The tween writes
 * through the Number property, which only marks the value dirty. LateUpdate then formats it into
 * the text at most once per frame, however often the tween updated. If the object is disabled
 * mid-tween, it jumps to the final value.
 */
using System;
using System.Globalization;
using Blaze.Framework;
using DG.Tweening;
using TMPro;
using UnityEngine;

namespace Fenralia.Hall.UI
{
    [RequireComponent(typeof(TMP_Text))]
    public class TMPNumberScrollEffect : MonoBehaviour
    {
        private static readonly Blaze.Framework.Logging.Logger mLogger = LogManager.GetLogger(typeof(TMPNumberScrollEffect));
        
        private bool mIsDirty;

        private float mNumber;

        private TMP_Text mText;

        private float mTo;

        private Tweener mTweener;

        /// <summary>
        /// Optional. Without it the number is written with the invariant culture, so 1234.5 shows
        /// as "1234.5" whatever the device locale.
        /// </summary>
        public System.Func<float, string> Formator { get; set; }

        public float Number
        {
            get { return mNumber; }
            set
            {
                if (mNumber == value)
                {
                    return;
                }

                mNumber = value;
                mIsDirty = true; //没有必要每更新一次数值，就刷新一次数值
            }
        }

        /// <summary>
        /// Any running tween is killed first, so two tweens never write the same number. from is
        /// set directly rather than through Number, so it shows once the tween first changes the
        /// value.
        /// </summary>
        public Tweener Play(float from, float to, float duration)
        {
            if (mTweener != null)
            {
                mTweener.Kill();
            }

            mNumber = from;
            mTweener = DOTween.To(getter, setter, to, duration);
            mTo = to;
            return mTweener;
        }

        void Awake()
        {
            mText = GetComponent<TMP_Text>();
        }

        float getter()
        {
            return Number;
        }

        void LateUpdate()
        {
            if (!mIsDirty)
            {
                return;
            }

            updateText();
            mIsDirty = false;
        }

        /// <summary>
        /// LateUpdate does not run while the object is disabled, so the final value is written here
        /// straight away.
        /// </summary>
        void OnDisable()
        {
            if (mTweener == null || !mTweener.IsPlaying())
            {
                return;
            }

            mIsDirty = false;
            mNumber = mTo;
            mTweener.Kill();
            updateText();
        }

        void setter(float number)
        {
            Number = number;
        }

        void updateText()
        {
            if (Formator != null)
            {
                mText.text = Formator(mNumber);
            }
            else
            {
                mText.text = mNumber.ToString(CultureInfo.InvariantCulture);
            }
        }
    }
}
