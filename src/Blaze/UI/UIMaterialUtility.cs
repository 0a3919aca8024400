/*
 * Hands out six shared UI materials, each built on first request from one of two shaders and given
 * shader keywords for alpha splitting and ETC1 compression. Every getter follows the same pattern:
 * it checks its backing field, creates and configures the material only if that field is empty,
 * then returns the same instance to every later caller. Because the instances are shared, changing
 * a property on a returned material affects every user of it.
 */
using UnityEngine;

namespace Blaze.UI
{

    public static class UIMaterialUtility
    {
        /// <summary>
        /// Unity's null check on a Material is also true after the material has been destroyed, so
        /// each getter rebuilds a material that was destroyed elsewhere.
        /// </summary>
        private static Material mStand = null;
        private static Material mStand_AlphaSplit;
        private static Material mStand_AlphaSplit_AutoETC1;

        private static Material mFastStand;
        private static Material mFastStand_AlphaSplit;
        private static Material mFastStand_AlphaSplit_AutoETC1;

        public static Material Stand_AlphaSplit
        {
            get { 
                if (mStand_AlphaSplit == null)
                {
                    mStand_AlphaSplit = new Material(Shader.Find("Blaze/UI/Standard"));
                    // Keywords are enabled only when the material is created, not on each access.
                    mStand_AlphaSplit.EnableKeyword("BLAZE_UI_ALPHASPLIT");
                }
                return mStand_AlphaSplit; 
            }
        }

        public static Material Stand_AplhaSplit_AutoETC1
        {
            get
            {
                if (mStand_AlphaSplit_AutoETC1 == null)
                {
                    mStand_AlphaSplit_AutoETC1 = new Material(Shader.Find("Blaze/UI/Standard"));
                    mStand_AlphaSplit_AutoETC1.EnableKeyword("BLAZE_UI_ALPHASPLIT");
                    // Both keywords are enabled on this one material, unlike the plain alpha-split
                    // variant, which enables only the first.
                    mStand_AlphaSplit_AutoETC1.EnableKeyword("BLAZE_UI_ETC1COMPRESS");
                }
                return mStand_AlphaSplit_AutoETC1;
            }
        }

        public static Material Stand
        {
            get
            {
                if (mStand == null)
                {
                    mStand = new Material(Shader.Find("Blaze/UI/Standard"));
                }
                return mStand;
            }
        }

        public static Material FastStand_AlphaSplit
        {
            get
            {
                if (mFastStand_AlphaSplit == null)
                {
                    mFastStand_AlphaSplit = new Material(Shader.Find("Blaze/UI/FastStandard"));
                    mFastStand_AlphaSplit.EnableKeyword("BLAZE_UI_ALPHASPLIT");
                }
                return mFastStand_AlphaSplit;
            }
        }

        public static Material FastStand_AlphaSplit_AutoETC1
        {
            get
            {
                if (mFastStand_AlphaSplit_AutoETC1 == null)
                {
                    mFastStand_AlphaSplit_AutoETC1 = new Material(Shader.Find("Blaze/UI/FastStandard"));
                    mFastStand_AlphaSplit_AutoETC1.EnableKeyword("BLAZE_UI_ALPHASPLIT");
                    mFastStand_AlphaSplit_AutoETC1.EnableKeyword("BLAZE_UI_ETC1COMPRESS");
                }
                return mFastStand_AlphaSplit_AutoETC1;
            }
        }

        public static Material FastStand
        {
            get
            {
                if (mFastStand == null)
                {
                    mFastStand = new Material(Shader.Find("Blaze/UI/FastStandard"));
                }
                return mFastStand;
            }
        }

    }
}
