/*
 * Opens the first USB answer receiver, starts its read thread and registers DisconnectCallBack,
 * reporting each step as a timestamped line in the main form's message box. OpenDevice must run
 * first; the callback and SWHid_ReleaseCloseDevice then share the boolbreak flag and the static
 * delegate.
 */
using MyProject;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace KnowledgeContest
{
    public class SWHid
    {
        /// <summary>
        /// Static so the delegate given to SWHid_SetCallbackAddrWithJsonNoSort stays referenced
        /// after OpenDevice returns.
        /// </summary>
        public static SWHidApi.CallbackDelegate call_delegatenet;
        public static void addLog(string info)
        {
            int screenCount=Screen.AllScreens.Count();
            // Messages are dropped unless the main form exists, bool_start is set and more than
            // one screen is attached.
            if (PublicVar.Frm_main != null && MyModule.bool_start == true && screenCount>1)
            {
                // "hh" is a 12-hour clock, so 14:05:09 is shown as 02:05:09.
                PublicVar.Frm_main.txtMsg.Text = PublicVar.Frm_main.txtMsg.Text + DateTime.Now.ToString("hh:mm:ss") + "：" + info + "\r\n";

                // Moving the caret to the end and scrolling keeps the newest line visible.
                PublicVar.Frm_main.txtMsg.Focus();
                PublicVar.Frm_main.txtMsg.Select(PublicVar.Frm_main.txtMsg.TextLength, 0);
                PublicVar.Frm_main.txtMsg.ScrollToCaret();
            }
        }

        /// <summary>
        /// Set by a disconnect (msg 1) and cleared only when msg 2 arrives.
        /// </summary>
        public static bool boolbreak = false;

        public static void DisconnectCallBack(int msg, int param1, string param2)
        { 
            // Any other msg value, and both params, are ignored.
            if (msg == 1)
            {
                boolbreak = true;
                addLog("抢答器接收器断开连接");
                SWHid_ReleaseCloseDevice();
            }

            if(msg==2)
            {
                boolbreak = false;
            }
        }


        public static bool OpenDevice()
        {
            // Clears any callback left from an earlier open before the receiver count is checked.
            SWHidApi.SWHid_ReleaseCallBack();

            if (SWHidApi.SWHid_GetUsbCount() <= 0)
            { 
                addLog("请检查信号接收器是否连接");
                return false; 
            }


            // Only index 0 is opened, so with several receivers only the first is used.
            if (SWHidApi.SWHid_OpenDevice(0) == true)
            {
                
                byte[] product_str = new byte[256];
                // The info query serves as a check, and on failure the device is closed again.
                if (SWHidApi.SWHid_GetDeviceSystemInfo(product_str) == false)
                {
                    SWHidApi.SWHid_CloseDevice();
                    addLog("获取信号接收器信息失败");
                    return false;
                }
                else
                {
                    addLog("信号接收器打开成功");
                }
            }
            else
            {
                addLog("信号接收器打开失败");
                return false;
            }

            System.Threading.Thread.Sleep(100);


            SWHidApi.SWHid_StartRead();
            System.Threading.Thread.Sleep(100);
            SWHidApi.SWHid_ReleaseCallBack(); //释放回调函数
            SWHidApi.SWHid_DelDevCacheCount();  //清除记录的遥控器缓存


            bool init_flag = SWHidApi.SWHid_InitCallBack();
            SWHidApi.SWHid_StartRecvThread();


            call_delegatenet = new SWHidApi.CallbackDelegate(DisconnectCallBack);
            SWHidApi.SWHid_SetCallbackAddrWithJsonNoSort(call_delegatenet);


            // The result reflects only callback initialisation; the read thread and callback are
            // started either way, and the receiver is closed again when it failed.
            if (init_flag == true)
            {
                addLog("接收器初始化成功");
                return true;
            }
            else
            {
                addLog("接收器初始化失败！");
                SWHid_ReleaseCloseDevice();
                return false;
            }

        }

        public static void SWHid_ReleaseCloseDevice()
        {
            // The callback is released before the device is closed.
            SWHidApi.SWHid_ReleaseCallBack(); //释放注册的回调函数
            SWHidApi.SWHid_CloseDevice(); //关闭设备
        }
    }
}
