/*
 * Wraps an AnimationCurve as a ScriptableObject, starting as a straight line from (0,0) to (1,1),
 * and converts implicitly both ways.
 */
using UnityEngine;

namespace Blaze.Framework
{
    public class AnimationCurveAsset : ScriptableObject
    {
        public AnimationCurve curve = AnimationCurve.Linear(0, 0, 1, 1);

        public static implicit operator AnimationCurve(AnimationCurveAsset asset)
        {
            return asset.curve;
        }

        public static implicit operator AnimationCurveAsset(AnimationCurve curve)
        {
            // Each conversion creates a new instance.
            var res = CreateInstance<AnimationCurveAsset>();
            res.curve = curve;
            return res;
        }
    }
}
