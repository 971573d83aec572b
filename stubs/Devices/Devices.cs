// Stand-ins for the answer-keypad and receiver devices and their vendor DLLs (SunVote keypads,
// SW keypads through HidApiClass.SWApi, the SW USB receiver and network base station), which are
// not present here: no device is ever found, opening fails, and the base station reports itself
// disconnected through the callback it was given.
namespace KnowledgeContest
{
    public class SunVoteDll
    {
        public delegate void ConnectEventCallbackDelegate(int iBaseID, int iMode, string sInfo);
        public delegate void VoteEventCallbackDelegate(int iBaseID, int iMode, string sInfo);
        public delegate void KeyEventCallbackDelegate(int iBaseID, int KeyID, string keySN, int iMode, float Time, string sInfo);

        private ConnectEventCallbackDelegate connectCallback;
        private VoteEventCallbackDelegate voteCallback;
        private KeyEventCallbackDelegate keyCallback;

        public static bool Is64Exe()
        {
            return System.IntPtr.Size == 8;
        }

        public int LicenseA(int mode) { return 0; }
        public int SetLogOnA(int mode) { return 0; }
        public int SetConnectEventCallBackA(ConnectEventCallbackDelegate callback) { connectCallback = callback; return 0; }
        public int SetVoteEventCallBackA(VoteEventCallbackDelegate callback) { voteCallback = callback; return 0; }
        public int SetKeyEventCallBackA(KeyEventCallbackDelegate callback) { keyCallback = callback; return 0; }

        /// <summary>
        /// No base station: reports "2" (disconnected).
        /// </summary>
        public int ConnectA(int mode, string info)
        {
            connectCallback?.Invoke(0, mode, "2");
            return 0;
        }

        /// <summary>
        /// No base station: opening the answer channel fails (mode 10, "2").
        /// </summary>
        public int VoteStart2A(int baseId, int mode, string info)
        {
            voteCallback?.Invoke(baseId, 10, "2");
            return 0;
        }

        public int VoteStop2A(int baseId)
        {
            voteCallback?.Invoke(baseId, 0, "2");
            return 0;
        }
    }

    public class SunVoteDll64 : SunVoteDll
    {
    }

    public static class SWHidApi
    {
        public delegate void CallbackDelegate(int msg, int param1, string param2);

        public static int SWHid_GetUsbCount() { return 0; }
        public static bool SWHid_OpenDevice(int index) { return false; }
        public static bool SWHid_GetDeviceSystemInfo(byte[] buf) { return false; }
        public static void SWHid_CloseDevice() { }
        public static void SWHid_StartRead() { }
        public static void SWHid_DelDevCacheCount() { }
        public static bool SWHid_InitCallBack() { return false; }
        public static void SWHid_StartRecvThread() { }
        public static void SWHid_ReleaseCallBack() { }
        public static void SWHid_SetCallbackAddrWithJsonNoSort(CallbackDelegate callback) { }
    }

    public static class SWNetApi
    {
        public delegate void CallbackDelegate(int msg, int param1, string param2);

        public static bool SWNet_OpenDevice(string ip, ushort port) { return false; }
        public static bool SWNet_GetDeviceSystemInfo(byte[] buf) { return false; }
        public static void SWNet_CloseDevice() { }
        public static void SWNet_StartRead() { }
        public static void SWNet_DelDevCacheCount() { }
        public static bool SWNet_InitCallBack() { return false; }
        public static void SWNet_StartRecvThread() { }
        public static void SWNet_ReleaseCallBack() { }
        public static void SWNet_SetCallbackAddrWithJsonNoSort(CallbackDelegate callback) { }
    }
}

namespace HidApiClass
{
    public class SWApi
    {
        public enum DeviceType { 阿尔法Ⅳ代 }
        public enum DataType { 选项 }
        public enum BaseState { 正常, 未找到接收器 }

        public System.Action<string, string> AnswerEvent { get; set; }

        public SWApi(DeviceType deviceType, DataType dataType)
        {
        }

        /// <summary>
        /// No receiver is connected.
        /// </summary>
        public BaseState OpenDevice()
        {
            return BaseState.未找到接收器;
        }

        public void SWHid_ReleaseCloseDevice()
        {
        }
    }
}
