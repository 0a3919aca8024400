/*
 * Implements the app utility interface on Android by forwarding each call, with its arguments
 * unchanged, to a static method of one Java class. Results such as the clipboard text or the
 * installed check come back as that Java method's return value.
 */
using UnityEngine;

namespace Blaze.Utilities.AppImplements
{
    public class AndroidImplement : IAppUtility
    {
        /// <summary>
        /// The Java class is looked up once, when this object is constructed.
        /// </summary>
        private readonly AndroidJavaClass mAppUtility = new AndroidJavaClass("com.blaze.unityplugin.AppUtility");

        public AndroidImplement()
        {
        }

        public virtual string GetClipboardText()
        {
            return mAppUtility.CallStatic<string>("getClipboardText");
        }

        public virtual void Install(string filePath)
        {
            mAppUtility.CallStatic("install", filePath);
        }
        
        public virtual bool IsInstalled(string bundleId)
        {
            return mAppUtility.CallStatic<bool>("isAppInstalled", bundleId);
        }

        public virtual void OpenUrl(string url)
        {
            mAppUtility.CallStatic("openUrl", url);
        }

        public virtual void SetClipboardText(string text)
        {
            mAppUtility.CallStatic("setClipboardText", text);
        }

        public virtual void Start(string bundleId)
        {
            mAppUtility.CallStatic("startActivity", bundleId);
        }
    }
}
