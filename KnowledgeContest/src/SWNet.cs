/*
 * Opens a networked base station, keeps it read-ready and reacts to its disconnect notifications,
 * logging status lines to the main form. OpenDevice must succeed first: it opens the device,
 * checks its system info, starts reading, resets callbacks and cache, initialises callbacks,
 * starts the receive thread and finally registers DisconnectCallBack. The boolbreak flag is shared
 * state that the callback sets and clears.
 */
using System.Linq;
using System.Windows.Forms;
using MyProject;
using System;

namespace KnowledgeContest
{
   public class SWNet
    {
        /// <summary>
        /// Kept in a static field so the delegate passed to SWNetApi stays referenced after
        /// OpenDevice returns.
        /// </summary>
        public static SWNetApi.CallbackDelegate call_delegatenet;
        public static bool boolbreak = false;

        public static void addLog(string info)
        {
            int screenCount = Screen.AllScreens.Count();
            // Messages are silently dropped unless the main form exists, bool_start is set and
            // more than one screen is attached.
            if (PublicVar.Frm_main != null && MyModule.bool_start && screenCount > 1)
            {
                PublicVar.Frm_main.txtMsg.Text = PublicVar.Frm_main.txtMsg.Text + DateTime.Now.ToString("hh:mm:ss") + "：" + info + "\r\n";
                PublicVar.Frm_main.txtMsg.Focus();//获取焦点
                // Moving the caret to the end before ScrollToCaret keeps the newest line visible.
                PublicVar.Frm_main.txtMsg.Select(PublicVar.Frm_main.txtMsg.TextLength, 0);
                PublicVar.Frm_main.txtMsg.ScrollToCaret();//滚动到光标处
            }
        }

        public static void DisconnectCallBack(int msg, int param1, string param2) //断线回调函数
        {
            // Message 1 marks the link as broken and closes the device, message 2 clears the flag,
            // and any other code is ignored.
            if (msg == 1)
            {
                boolbreak = true;
                addLog("基站断开连接");
                SWNET_ReleaseCloseDevice();
            }
            else if (msg == 2)
            {
                boolbreak = false;
            }
        }



        //打开基站
        public static bool OpenDevice()
        {
            byte[] data = new byte[256];
            if(SWNetApi.SWNet_OpenDevice("192.168.1.250", 60000))
            {
                if(!SWNetApi.SWNet_GetDeviceSystemInfo(data))
                {
                    addLog("获取基站系统信息失败！");
                    SWNetApi.SWNet_CloseDevice();
                    // The device was opened, so it is closed before reporting failure.
                    return false;
                }
            }
            else
            {
                addLog("基站打开失败！");
                return false;
            }
            System.Threading.Thread.Sleep(100);
            SWNetApi.SWNet_StartRead();
            System.Threading.Thread.Sleep(100);

            // Any earlier callback and cached device data are released before InitCallBack on
            // every open.
            SWNetApi.SWNet_ReleaseCallBack();
            SWNetApi.SWNet_DelDevCacheCount();
            bool bInit = SWNetApi.SWNet_InitCallBack();
            if (!bInit)
            {
                addLog("基站初始化失败");
                SWNetApi.SWNet_CloseDevice();
                return false;
            }
            SWNetApi.SWNet_StartRecvThread();
            call_delegatenet = new SWNetApi.CallbackDelegate(DisconnectCallBack);

            // Registration happens last, after the receive thread has started.
            SWNetApi.SWNet_SetCallbackAddrWithJsonNoSort(call_delegatenet);
            return true;
        }

        public static void SWNET_ReleaseCloseDevice()
        {
            SWNetApi.SWNet_ReleaseCallBack();
            SWNetApi.SWNet_CloseDevice();
        }
    }
}
