/*
 * Android side of the app utility interface. Each method forwards to a static method of the
 * com.fenralia.hall.AppUtility Java class through one shared AndroidJavaClass handle, passing JSON
 * strings through unchanged.
 */
using UnityEngine;

namespace Fenralia.Hall.Utilities.AppImplements
{
    public class AndroidImplement : Blaze.Utilities.AppImplements.AndroidImplement, IAppUtility
    {
        readonly AndroidJavaClass mAppUtility = new AndroidJavaClass("com.fenralia.hall.AppUtility");

        public bool IsWeChatInstalled
        {
            // Checks this package id through the inherited IsInstalled helper.
            get { return IsInstalled("com.tencent.mm"); }
        }

        public string GetMachineCode()
        {
            return mAppUtility.CallStatic<string>("getMachineCode");
        }

        public string GetOldMachineCode()
        {
            return mAppUtility.CallStatic<string>("GetOldMachineCode");
        }

        public void PickImage(string json)
        {
            mAppUtility.CallStatic("pickImage", json);
        }
        public void RequestPermissions(string json)
        {
            mAppUtility.CallStatic("requestPermissions", json);
        }
		
        public void StartRecordScreen(string json)
        {
            mAppUtility.CallStatic("startRecordScreen", json);
        }

        public void StopRecordScreen(string json)
        {
            mAppUtility.CallStatic("stopRecordScreen", json);
        }
    }
}
