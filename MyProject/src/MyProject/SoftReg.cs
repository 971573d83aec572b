/*
 * Decides whether this copy of the program may run and records its use. CheckReg is the entry
 * point. It first builds a machine code from hardware IDs and random parts kept in the registry.
 * It then tries a ViKey dongle, then a SoftKey dongle, and otherwise compares a stored
 * registration code with the code derived from the machine code. When a network and database are
 * reachable, the dongle ID or machine code is also looked up in the database, and usage counts
 * there are updated. fun_reg sets the divisor m, offset n and KeyWord; getRNum depends on them, so
 * fun_reg must run for the right edition first.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Windows.Forms;
using Paway.Windows.Forms;
using System.Data;
using System.Management;
using WxPayAPI;

namespace MyProject
{
    public class SoftReg
    {
        #region 加密狗错误代码
        /// <summary>
        /// Status codes returned by the ViKey calls below. They are declared long, so values such
        /// as 0x80000001 stay positive and compare equal to the uint results once widened.
        /// </summary>
        const long VIKEY_SUCCESS = 0x00000000;                  //成功 //1：成功
        const long VIKEY_ERROR_NO_VIKEY = 0x80000001;           //没有插入加密锁 //2：没有发现加密锁，或加密锁没有被找到
        const long VIKEY_ERROR_INVALID_PASSWORD = 0x80000002;   //密码错误 //3：加密锁口令错
        const long VIKEY_ERROR_NEED_FIND = 0x80000003;          //没有加载VikeyFind() //4：请先执行加密锁搜索函数
        const long VIKEY_ERROR_INVALID_INDEX = 0x80000004;      //索引非法 //5：传入的索引非法
        const long VIKEY_ERROR_INVALID_VALUE = 0x80000005;      //VALUE值非法 //6：传入数值非法
        const long VIKEY_ERROR_INVALID_KEY = 0x80000006;        //KEY值非法 //7：传入KEY值非法
        const long VIKEY_ERROR_GET_VALUE = 0x80000007;          //读取VALUE出错 //8：读取数值出错
        const long VIKEY_ERROR_SET_VALUE = 0x80000008;          //设置VALUE出错 //9：设置数值出错
        const long VIKEY_ERROR_NO_CHANCE = 0x80000009;          //重试次数达到上限 //A：试图改写口令超过上限
        const long VIKEY_ERROR_NO_TAUTHORITY = 0x8000000A;      //用户权限不足 //B：登录用户没有权限
        const long VIKEY_ERROR_INVALID_ADDR_OR_SIZE = 0x8000000B;  //地址或长度非法 //C：ADDRESS非法或操作长度超越了范围
        const long VIKEY_ERROR_RANDOM = 0x8000000C;             //取随机数出错 //D：随机数出错、产生错误
        const long VIKEY_ERROR_SEED = 0x8000000D;               //计算种子码出错 //E：计算种子码出错
        const long VIKEY_ERROR_CONNECTION = 0x8000000E;         //通讯出错（瞬时性） //F：通讯出错，建议重试操作一次
        const long VIKEY_ERROR_CALCULATE = 0x8000000F;          //计算出错 //10：计算出错
        const long VIKEY_ERROR_MODULE = 0x80000010;             //非法使模块索引 //11：非法使模块索引
        const long VIKEY_ERROR_GENERATE_NEW_PASSWORD = 0x80000011;  //产生新口令出错 //12：产生毅口令出错
        const long VIKEY_ERROR_ENCRYPT_FAILED = 0x80000012;     //口令加密出错 //13：口令加密出错
        const long VIKEY_ERROR_DECRYPT_FAILED = 0x80000013;     //口令解密出错 //14：口令解密出错
        const long VIKEY_ERROR_ALREADY_LOCKED = 0x80000014;     //已经永久锁定加密锁 //15：已经永久锁定了加密锁
        const long VIKEY_ERROR_UNKNOWN_COMMAND = 0x80000015;    //加密锁不支持的命令，可能是命令号不存在 //16：未知命令
        const long VIKEY_ERROR_UNKNOWN_ERROR = 0xFFFFFFFF;      //加密锁里的软件未知错误 //17：其它未知错误
        #endregion
        #region 加密狗类型
        const uint ViKeyAPP = 0;
        const uint ViKeySTD = 1;
        const uint ViKeyNET = 2;
        const uint ViKeyPRO = 3;
        const uint ViKeyWEB = 4;
        const uint ViKeyTIME = 5;
        #endregion
        #region WIN32 API声明
        /// <summary>
        /// Native entry points of the ViKey library, all stdcall. Each returns a status that
        /// matches one of the codes above. Index selects which of the found dongles to address.
        /// </summary>
        [DllImport("ViKey", EntryPoint = "VikeyFind", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VikeyFind(ref UInt32 pdwCount);

        [DllImport("ViKey", EntryPoint = "VikeyGetHID", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VikeyGetHID(UInt16 Index, ref UInt32 pdwHID);

        [DllImport("ViKey", EntryPoint = "VikeyGetType", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VikeyGetType(UInt16 Index, ref UInt32 pType);

        [DllImport("ViKey", EntryPoint = "VikeyUserLogin", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VikeyUserLogin(UInt16 Index, byte[] pUserPassword);

        [DllImport("ViKey", EntryPoint = "VikeyAdminLogin", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VikeyAdminLogin(UInt16 Index, byte[] pAdminPassword);

        [DllImport("ViKey", EntryPoint = "VikeyResetPassword", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VikeyResetPassword(UInt16 Index, byte[] pNewUserPassword, byte[] pNewAdminPassword);

        [DllImport("ViKey", EntryPoint = "VikeyLogoff", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VikeyLogoff(UInt16 Index);

        [DllImport("ViKey", EntryPoint = "VikeyReadData", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VikeyReadData(UInt16 Index, UInt16 pStartAddress, UInt16 pBufferLength, byte[] pBuffer);

        [DllImport("ViKey", EntryPoint = "VikeyWriteData", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VikeyWriteData(UInt16 Index, UInt16 pStartAddress, UInt16 pBufferLength, byte[] pBuffer);

        [DllImport("ViKey", EntryPoint = "ViKeyRandom", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 ViKeyRandom(UInt16 Index, ref UInt16 pReturn1, ref UInt16 pReturn2, ref UInt16 pReturn3, ref UInt16 pReturn4);

        [DllImport("ViKey", EntryPoint = "VikeySeed", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VikeySeed(UInt16 Index, ref UInt32 pSeed, ref UInt16 pReturn1, ref UInt16 pReturn2, ref UInt16 pReturn3, ref UInt16 pReturn4);

        [DllImport("ViKey", EntryPoint = "VikeySetSoftIDString", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VikeySetSoftIDString(UInt16 Index, byte[] SoftIDString);

        [DllImport("ViKey", EntryPoint = "VikeyGetSoftIDString", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VikeyGetSoftIDString(UInt16 Index, byte[] SoftIDString);

        [DllImport("ViKey", EntryPoint = "ViKeySetModule", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 ViKeySetModule(UInt16 Index, UInt16 ModelueIndex, UInt16 pValue, UInt16 pDecrease);

        [DllImport("ViKey", EntryPoint = "ViKeyCheckModule", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 ViKeyCheckModule(UInt16 Index, UInt16 ModelueIndex, ref UInt16 pIsZero, ref UInt16 pCanDecrase);

        [DllImport("ViKey", EntryPoint = "ViKeyDecraseModule", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 ViKeyDecraseModule(UInt16 Index, UInt16 ModelueIndex);

        [DllImport("ViKey", EntryPoint = "VikeySetPtroductName", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VikeySetPtroductName(UInt16 Index, byte[] szName);

        [DllImport("ViKey", EntryPoint = "VikeyGetPtroductName", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VikeyGetPtroductName(UInt16 Index, byte[] szName);

        [DllImport("ViKey", EntryPoint = "VikeyGetTime", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VikeyGetTime(UInt16 Index, byte[] pTime);

        [DllImport("ViKey", EntryPoint = "VikeySetSHA1Key", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VikeySetSHA1Key(UInt16 Index, byte[] pSHA1key);

        [DllImport("ViKey", EntryPoint = "VikeyHmacSHA1", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 VikeyHmacSHA1(UInt16 Index, UInt16 length, byte[] pText, byte[] pResult);

        [DllImport("ViKey", EntryPoint = "Vikey3DesSetKey", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 Vikey3DesSetKey(UInt16 Index, byte[] pKey, UInt16 KeyType);

        [DllImport("ViKey", EntryPoint = "Vikey3DesEncrypt", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 Vikey3DesEncrypt(UInt16 Index, UInt16 length, byte[] pText, byte[] pResult);

        [DllImport("ViKey", EntryPoint = "Vikey3DesDecrypt", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 Vikey3DesDecrypt(UInt16 Index, UInt16 length, byte[] pText, byte[] pResult);

        #endregion
        #region 转换方法
        /// <summary>
        /// Renders the first length bytes as two upper-case hex digits each; for example {0xAE,
        /// 0x00} with length 2 gives "AE00". A null array yields an empty string, and length must
        /// not exceed bytes.Length.
        /// </summary>
        private static string ToHexString(byte[] bytes, int length) //0xae00cf => "AE00CF"
        {
            string hexString = string.Empty;
            if (bytes != null)
            {
                StringBuilder strB = new StringBuilder();
                for (int i = 0; i < length; i++)
                {
                    strB.Append(bytes[i].ToString("X2"));
                }
                hexString = strB.ToString();
            }
            return hexString;
        }
        /// <summary>
        /// Echoes the text to the console, then ASCII-encodes it; characters outside ASCII become
        /// '?' under the default encoder fallback.
        /// </summary>
        private static byte[] ToByte(String str)
        {
            Console.WriteLine("{0}", str);

            ASCIIEncoding enc = new ASCIIEncoding();
            byte[] tmpByte;

            tmpByte = enc.GetBytes(str);

            return tmpByte;
        }
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal; null
            // passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        /// <summary>
        /// Supplies Encrypt/Decrypt for the stored counters, the edition tag and the machine-code
        /// hashing.
        /// </summary>
        private MyModule MyMc = new MyModule();//加密算法
        MyClass myclass = new MyClass();
        /// <summary>
        /// Opens HKCU\SOFTWARE for writing and creates the nested subkey chain if needed, on every
        /// instance. All per-user values below (key1/key2 parts, TestTimes, CanTestTimes,
        /// registration code) live here.
        /// </summary>
        RegistryKey retkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE", true).CreateSubKey("Baidu").CreateSubKey("BDLOG").CreateSubKey("meplugin");

        /// <summary>
        /// Together with n, this fills intCode in setIntCode. While it is 0 the modulo there
        /// throws, so an edition must have matched in fun_reg.
        /// </summary>
        int m = 0;//除数
        int n;//与除数的基数
        public string KeyWord;
        string url_taobao;
        public String str_board;
        public String str_cpu;
        public String str_disk;
        public String str_hard;
        public String str_bios;
        private Ini ini;

        /// <summary>
        /// Scratch arrays shared by both getRNum overloads. Slot 0 of each is unused: the loops
        /// start at 1, giving 24 working characters. intCode has 127 slots, so it can be indexed by
        /// any ASCII code below 127.
        /// </summary>
        public int[] intCode = new int[127];
        public int[] intNumber = new int[25];
        public char[] Charcode = new char[25];

        public SoftReg()
        {
            // Configures for the edition currently held in MyModule.SoftName.
            fun_reg(MyModule.SoftName);
        }
        public SoftReg(String softname)
        {
            fun_reg(softname);
        }

        public void fun_reg(String softname)
        {
            // Picks per-edition constants. A name matching no case leaves m, n, KeyWord and
            // url_taobao as they were, so m can remain 0.
            switch (softname)
            {
                case "顶伯知识竞赛系统":
                    m = 9;//除数
                    n = 1;
                    KeyWord = "KnowledgeContest";
                    // All three editions open the same page from tishi.
                    url_taobao = "http://www.contest-software.example/zh/detail-20.aspx";
                    break;
                case "顶伯知识竞赛系统精简版":
                    m = 9;//除数
                    n = 1;
                    KeyWord = "KnowledgeContestExpressEdion";
                    url_taobao = "http://www.contest-software.example/zh/detail-20.aspx";
                    break;
                case "顶伯知识竞赛系统通用版":
                    m = 4;
                    n = 5;
                    KeyWord = "KnowledgeContestProfessionalEdion";
                    url_taobao = "http://www.contest-software.example/zh/detail-20.aspx";
                    break;
            }
        }

        bool FindOrder(String strSoftIDString)
        {
            // Finds the sale row for this dongle ID; its 订单ID links to the register and 订单管理
            // tables.
            DataTable dt = myclass.getDataTable("select * from Money where 加密狗ID='" + SqlText(strSoftIDString) + "' and  名称='顶伯知识竞赛系统加密狗版' ");
            if (dt != null && dt.Rows.Count > 0)
            {
                String orderid = dt.Rows[0]["订单ID"].ToString();

                dt = myclass.getDataTable("select * from register where 订单ID='" + SqlText(orderid) + "' and  软件名称='顶伯知识竞赛系统加密狗版' ");
                // An existing register row for this order is updated on each start. Its usage
                // count and remark grow before the 禁用 status check, so even a disabled record is
                // counted.
                if (dt.Rows.Count > 0)
                {
                    myclass.getsqlcom("update register set 使用次数=使用次数+1,备注=备注+'" + SqlText(MyModule.GetCS()) + "',最后一次登录时间='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where 序号=" + dt.Rows[0]["序号"].ToString());
                    if (dt.Rows[0]["状态"].ToString() == "禁用")
                    {
                        Frm_msg.show("提示！", "加密狗授权信息已失效！", 1);
                        return false;
                    }
                }
                else
                {
                    // The order ID must parse as an integer. A FormatException here ends up in
                    // CheckReg's catch, which shows the message and returns false.
                    long orderNumber = long.Parse(orderid, System.Globalization.CultureInfo.InvariantCulture);
                    // Assumes the order exists in 订单管理. The Rows[0] reads below require at least
                    // one row.
                    dt = myclass.getDataTable("select * from 订单管理 where ID=" + orderNumber.ToString(System.Globalization.CultureInfo.InvariantCulture));

                    string sql = "insert into register (软件名称,软件版本,使用次数,机器码,注册时间,姓名,QQ号,联系电话,邮箱,备注,订单ID) values('{0}','{1}',{2},'{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}')";
                    // Creates the register row for a first-time dongle start with usage count 1,
                    // the buyer and phone from the order, the machine code and GetCS() as the
                    // remark. The QQ and email fields are left empty.
                    sql = string.Format(sql, "顶伯知识竞赛系统加密狗版", MyModule.SoftVersion, 1, SqlText(MyModule.machineCode), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlText(dt.Rows[0]["购买人"].ToString()), "", SqlText(dt.Rows[0]["联系电话"].ToString()), "", SqlText(MyModule.GetCS()), SqlText(orderid));
                    myclass.getsqlcom(sql);
                }

                return true;
            }
            // No sale row for this dongle ID: warns and clears MyModule.orderinfo.
            Frm_msg.show("提示！", "没有查找到您的订单信息！", 1);
            MyModule.orderinfo = false;
            return false;
        }
        //检测当前机器是否已注册
        public bool CheckReg()
        {
            try
            {
                // The machine code must be set before any check, because both the database lookup
                // and getRNum use it.
                MyModule.machineCode = getMNum();
                // Online mode needs both network access and a working database connection;
                // otherwise only local checks run.
                MyModule.BoolNet = MyMc.boolnet() && myclass.boolConnect();

                uint Count;
                byte[] Password = new byte[256];
                uint RetVal;
                // The buffer for the soft ID below is sized from strSoftIDString's length, so the
                // ID read from the dongle is taken to be exactly that many bytes.
                string strPassword = "YOUR_DONGLE_PASSWORD";//万能密码
                string strSoftIDString = "1234ABCD";//万能软件ID

                ini = new Ini(Application.StartupPath + "/config.ini");

                //加密狗读取及认证验证                
                Count = 0;
                RetVal = VikeyFind(ref Count);
                // Rejects more than one attached dongle before RetVal is even examined.
                if (Count > 1)
                {
                    Frm_msg.show("提示！", "同时只能插一个加密狗！", 1);
                    return false;
                }

                // On success, dongle index 0 is used for login and ID reading.
                if (RetVal == VIKEY_SUCCESS)
                {
                    //认证登录 
                    Password = System.Text.Encoding.Default.GetBytes(strPassword);

                    // Logs in with the password bytes in the system default code page. A different
                    // dongle rejects it.
                    RetVal = VikeyUserLogin(0, Password);
                    if (RetVal != VIKEY_SUCCESS)
                    {
                        Frm_msg.show("提示！", "请插入与该软件相匹配的加密狗！", 1);
                        return false;
                    }

                    //读取软件ID
                    Password = new byte[strSoftIDString.Length];
                    RetVal = VikeyGetSoftIDString(0, Password);
                    if (RetVal != VIKEY_SUCCESS)
                    {
                        Frm_msg.show("提示！", "加密狗ID读取错误，错误代码" + RetVal, 1);
                        return false;
                    }
                    // The dongle's soft ID becomes the key for the order lookup in FindOrder;
                    // offline, a readable ID is enough to pass.
                    strSoftIDString = System.Text.Encoding.ASCII.GetString(Password);
                    MyModule.SoftIDString = strSoftIDString;
                    if (MyModule.BoolNet)
                        return FindOrder(strSoftIDString);
                    else
                        return true;
                }
                else
                {
                    // With no ViKey found, tries the SoftKey dongle. A result of 0 passes with its
                    // key string. Any other code except -92 shows a warning. Both the warning case
                    // and -92 fall through to the code check below.
                    SoftKey sk = new SoftKey();
                    string platskkey="";
                    int kcode =sk.CheckKeyByEncstring(ref platskkey);
                    if (kcode != -92)
                    {
                        if (kcode == 0)
                        {
                            MyModule.SoftIDString = platskkey;
                            if (MyModule.BoolNet)
                                return FindOrder(platskkey);
                            else
                                return true;
                        }
                        else
                            Frm_msg.show("提示!", "加密狗未经授权！", 1);
                    }
                }

                //正式验证
                String CpuRNum = "";

                // Stored registration value: 24 code characters followed by an encrypted edition
                // tag, as written by Reg_Write.
                String PRegcode = retkey.GetValue(KeyWord, "").ToString().Trim();
                String regname = ini.ReadValue("注册码", "zhucema").Trim();

                if (MyModule.BoolNet)
                {
                    // Looks for a registration of either paid edition for this machine, newest
                    // first, so Rows[0] is the latest 序号.
                    DataTable dt = myclass.getDataTable("select * from register where 机器码='" + SqlText(MyModule.machineCode) + "' and (软件名称='顶伯知识竞赛系统精简版' or 软件名称='顶伯知识竞赛系统通用版') order by 序号 DESC");
                    // Duplicate registrations for one machine trigger an alert message, sent with
                    // the access token stored in the AccessToken table and a timeout argument of
                    // 10. Processing continues with the newest row.
                    if (dt.Rows.Count > 1)
                    {
                        string xml = ReplyType.Message_SendText("YOUR_WECHAT_OPENID", "机器码为：" + MyModule.machineCode + "在数据库中有" + dt.Rows.Count.ToString() + "个,请及时处理！");
                        String token = myclass.getsqldata("select AccessToken from AccessToken");
                        WxPayAPI.HttpService.Post(xml, "https://api.weixin.qq.com/cgi-bin/message/custom/send?access_token=" + token, false, 10);
                    }
                    if (dt.Rows.Count > 0)
                    {
                        MyModule.WhetherReg = true;
                        MyModule.regCode = dt.Rows[0]["注册码"].ToString().Trim();
                        // Each online start adds one to the server-side usage count.
                        myclass.getsqlcom("update register set 使用次数=使用次数+1,最后一次登录时间='" + DateTime.Now.ToString() + "' where 序号=" + dt.Rows[0]["序号"].ToString());
                        MyModule.str_name = dt.Rows[0]["姓名"].ToString();
                        MyModule.str_tel = dt.Rows[0]["联系电话"].ToString();
                        MyModule.SoftName = dt.Rows[0]["软件名称"].ToString();
                        String int_cishu = dt.Rows[0]["使用次数"].ToString();
                        MyModule.orderid = dt.Rows[0]["订单ID"].ToString();
                        if (!string.IsNullOrEmpty(int_cishu))
                        {
                            MyModule.int_cishu = int.Parse(int_cishu);
                        }
                        else
                            MyModule.int_cishu = 0;

                        string canint_cishu = dt.Rows[0]["可使用次数"].ToString();
                        if (!string.IsNullOrEmpty(canint_cishu))
                        {
                            // A missing allowed-use count defaults to 25.
                            MyModule.canint_cishu = int.Parse(canint_cishu);
                        }
                        else
                            MyModule.canint_cishu = 25;
                        // Copies the allowed count, encrypted, into the registry so the offline
                        // branch can restore it.
                        retkey.SetValue("CanTestTimes", MyMc.Encrypt(MyModule.canint_cishu.ToString()));

                        // Switches m, n and KeyWord to the edition stored in the database before
                        // deriving the expected code, since getRNum output depends on them.
                        fun_reg(MyModule.SoftName);

                        CpuRNum = getRNum(MyModule.machineCode).Trim();
                        // An empty stored code always fails, even though CpuRNum is non-empty.
                        if (String.IsNullOrEmpty(MyModule.regCode)) return false;
                        if (CpuRNum == MyModule.regCode)
                        {
                            try
                            {
                                // Persists the matched code locally so later offline starts can
                                // pass the check below.
                                Reg_Write(CpuRNum);

                                int ss = 0;
                                String cs_int = retkey.GetValue("TestTimes", "").ToString().Trim();
                                if (!String.IsNullOrEmpty(cs_int))
                                {
                                    ss = int.Parse(MyMc.Decrypt(cs_int));
                                }
                                else
                                    ss = 0;

                                // Keeps the larger of the local and server counts. For example,
                                // local 30 and server 20 give 31, written back encrypted; local 10
                                // and server 20 keeps 20.
                                if (ss > MyModule.int_cishu)
                                {
                                    MyModule.int_cishu = ss + 1;
                                }
                                retkey.SetValue("TestTimes", MyMc.Encrypt(MyModule.int_cishu.ToString()));
                            }
                            catch (Exception)
                            {
                                // A failure while persisting or parsing the counter fails the
                                // check even though the code matched.
                                return false;
                            }

                            return true;
                        }
                    }
                    // Online mode never falls back to the registry value: no row or a mismatched
                    // code means not registered.
                    return false;
                }
                else
                {
                // The value must be longer than 24 characters, so that an edition tag follows the
                // code.
                if (!String.IsNullOrEmpty(PRegcode) && PRegcode.Length > 24)
                {
                        // Characters from 24 onward hold the encrypted edition tag. An unknown tag
                        // leaves SoftName unchanged, and fun_reg then keeps the current settings.
                        String sotnema = MyMc.Decrypt(PRegcode.Substring(24, PRegcode.Length - 24));

                        if (sotnema == "张甲")
                        {
                            MyModule.SoftName = "顶伯知识竞赛系统精简版";
                        }
                        if (sotnema == "王乙")
                        {
                            MyModule.SoftName = "顶伯知识竞赛系统通用版";
                        }
                        fun_reg(MyModule.SoftName);

                        CpuRNum = getRNum(MyModule.machineCode).Trim();
                        // The first 24 characters must equal the code derived from this machine
                        // for the tagged edition.
                        if (CpuRNum == PRegcode.Substring(0, 24))
                        {
                            String cs_int = retkey.GetValue("TestTimes", "").ToString().Trim();
                            if (!String.IsNullOrEmpty(cs_int))
                            {
                                MyModule.int_cishu = int.Parse(MyMc.Decrypt(cs_int));
                            }
                            else
                                MyModule.int_cishu = 0;

                            String cs_intt = retkey.GetValue("CanTestTimes", "").ToString().Trim();
                            if (!String.IsNullOrEmpty(cs_intt))
                            {
                                // Restores the allowed count last copied from the server,
                                // defaulting to 25.
                                MyModule.canint_cishu = int.Parse(MyMc.Decrypt(cs_intt));
                            }
                            else
                                MyModule.canint_cishu = 25;

                            // Each offline start increments the local count and stores it
                            // encrypted; the allowed count is not changed here.
                            MyModule.int_cishu++;
                            retkey.SetValue("TestTimes", MyMc.Encrypt(MyModule.int_cishu.ToString()));
                            return true;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
            }
            catch (Exception ee)
            {
                // Any exception along the way, including native-call or parse errors, shows its
                // message and counts as unregistered.
                Frm_msg.show("提示!", ee.Message, 1);
                return false;
            }
        }
        //写注册表
        public void Reg_Write(String reg)
        {
            // Writes the same value to both the registry and config.ini. The registry value name
            // is fixed, whatever the edition.
            ini = new Ini(Application.StartupPath + "/config.ini"); 

            // An empty code clears both stores.
            if (String.IsNullOrEmpty(reg))
            {
                retkey.SetValue("KnowledgeContest", "");
                ini.Writue("注册码", "zhucema", "");               
            }
            else
            {
                String sotnema = ""; ;
                // Appends an encrypted tag chosen by the edition suffix. CheckReg reads it back
                // from position 24 onward. Neither suffix gives an empty tag.
                if (MyModule.SoftName.EndsWith("精简版"))
                {
                    sotnema = MyMc.Encrypt("张甲");
                }
                if (MyModule.SoftName.EndsWith("通用版"))
                {
                    sotnema = MyMc.Encrypt("王乙");
                }

                retkey.SetValue("KnowledgeContest", reg + sotnema); 
                ini.Writue("注册码", "zhucema", reg + sotnema);
            }
        }
        //提示试用版
        public int tishi()
        {
            int time;
            try
            {
                // The cast throws when the HKLM key is absent, because GetValue then returns null.
                // In that case the catch below creates the value as 0.
                time = (int)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\angel", "UseTime", 0);
                Frm_msg.show("提示", "您现在使用的是试用版！您已经免费试用了" + time + "次", 1);
            }
            catch (Exception)
            {
                Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\angel", "UseTime", 0, RegistryValueKind.DWord);
                Frm_msg.show("提示", "欢迎新用户使用本软件", 1);
            }
            try
            {
                time = (int)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\angel", "UseTime", 0);
                // Allows starts while the stored count is below 11. For example, a stored 10 is
                // raised to 11 and returns 10; the next call hits the limit branch and shows
                // Form4.
                if (time < 11)
                {

                    int t1 = time + 1;
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\angel", "UseTime", t1);
                    System.Diagnostics.Process.Start(url_taobao);
                }
                else
                {
                    Frm_msg.show("提示", "试用次数已超过10次，请注册！", 1);
                    System.Diagnostics.Process.Start(url_taobao);
                    Form4 frmm4 = new Form4();
                    frmm4.ShowDialog();
                }
                // Returns the count read before this call's increment.
                return time;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示！");
                return 0;
            }
        }

        //取机器特征码
        public string getMNum()
        {
            String strMNum1 = "";
            // A missing value reads as the default 0, giving "0". Either case creates and stores a
            // fresh random 4-character part.
            if (retkey.GetValue("key1KnowledgeContest", 0).ToString().Trim() == "0" || string.IsNullOrEmpty(retkey.GetValue("key1KnowledgeContest", 0).ToString().Trim()))
            {
                strMNum1 = getRandrom(4);
                retkey.SetValue("key1KnowledgeContest", strMNum1);
            }
            else
            {
                strMNum1 = retkey.GetValue("key1KnowledgeContest", 0).ToString().Trim();
            }
            String strMNum2 = "";
            // The second random part becomes the last 4 characters of the machine code; getRNum
            // reuses it as an encryption key.
            if (retkey.GetValue("key2KnowledgeContest", 0).ToString().Trim() == "0" || string.IsNullOrEmpty(retkey.GetValue("key2KnowledgeContest", 0).ToString().Trim()))
            {
                strMNum2 = getRandrom1(4);
                retkey.SetValue("key2KnowledgeContest", strMNum2);
            }
            else
            {
                strMNum2 = retkey.GetValue("key2KnowledgeContest", 0).ToString().Trim();
            }
            String strCpuNum = "";
            try
            {
                // Keeps only ASCII letters and digits of the board and BIOS IDs.
                str_board = System.Text.RegularExpressions.Regex.Replace(HardwareInfo.GetBoardID(), @"[^0-9A-Za-z]", "");

                str_bios = System.Text.RegularExpressions.Regex.Replace(HardwareInfo.GetBIOSSerialNumber(), @"[^0-9A-Za-z]", "");

                if (str_board != "" && str_board.Length >= 3)
                {
                    // Takes a middle slice. For a 12-character board ID, the start is 12/3-1 = 3
                    // and the length is 12/2+2 = 8, giving characters 3 through 10. For a
                    // 3-character ID, the start is 0 and the length is 3.
                    str_board = str_board.Substring(str_board.Length / 3 - 1, str_board.Length / 2 + 2);
                }
                if (str_bios != "" && str_bios.Length >= 3)
                {
                    // Same slicing with one character less. A 12-character BIOS serial gives start
                    // 3 and length 7.
                    str_bios = str_bios.Substring(str_bios.Length / 3 - 1, str_bios.Length / 2 + 1);
                }

                strCpuNum = str_board + str_bios;
                // Encrypts with the first random part, then drops everything outside 2-9 and
                // A-Z/a-z, so 0 and 1 never appear.
                strCpuNum = System.Text.RegularExpressions.Regex.Replace(MyMc.Encrypt(strCpuNum, strMNum1), @"[^2-9A-Za-z]", "");

                // Normalises to exactly 24 characters: left-padded with 'b' or truncated.
                // Appending the 4-character part gives a 28-character machine code.
                if (strCpuNum.Length < 24)
                {
                    strCpuNum = strCpuNum.PadLeft(24, 'b');
                }
                else
                {
                    strCpuNum = strCpuNum.Substring(0, 24);
                }
                return strCpuNum + strMNum2;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示！");
                strCpuNum = retkey.GetValue("strMNum" + KeyWord, 0).ToString().Trim();
                if (strCpuNum == "0" || string.IsNullOrEmpty(strCpuNum))
                {
                    strCpuNum = getRandrom(24);
                    retkey.SetValue("strMNum" + KeyWord, strCpuNum);
                }
                else
                {
                    strCpuNum = retkey.GetValue("strMNum" + KeyWord, 0).ToString().Trim();
                }
                return strCpuNum + strMNum2;
            }
        }
        //给计算字数组赋值
        public void setIntCode()
        {
            // Slot i holds i % m + n. With m = 9 and n = 1, 'A' (65) gets 65 % 9 + 1 = 3. Slot 0
            // stays 0.
            for (int i = 1; i < intCode.Length; i++)
            {
                intCode[i] = i % m + n;
            }
        }
        //随机生成验证数   
        protected string getRandrom(int num)
        {
            // Builds num characters drawn from the 62 ASCII letters and digits.
            string str = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            Random rd = new Random((int)DateTime.Now.Ticks);//得有一个种子
            string tmp = "";
            for (int j = 0; j < num; j++)
            {
                tmp += str[rd.Next(str.Length)];
            }
            return tmp;
        }
        //随机生成验证数   
        protected string getRandrom1(int num)
        {
            // Same alphabet in a different order.
            string str = "ABCDEFGHIJKL0123456789MNOPQRSabcdefghijklmnTUVWXYZopqrstuvwxyz";
            Random rd = new Random((int)DateTime.Now.Ticks);//得有一个种子
            string tmp = "";
            for (int j = 0; j < num; j++)
            {
                tmp += str[rd.Next(str.Length)];
            }
            return tmp;
        }
        //根据机器特征码计算验证码
        public string getRNum(string mnum)
        {
            // Derives the 24-character registration code expected for a machine code. It shifts
            // each character by intCode, folds the results back into letters and digits, then
            // encrypts with the stored second random part.
            setIntCode();
            for (int i = 1; i < Charcode.Length; i++)
            {

                // Only the first 24 characters of mnum are used. A shorter mnum makes Substring
                // throw.
                Charcode[i] = Convert.ToChar(mnum.Substring(i - 1, 1));
            }
            for (int i = 1; i < intNumber.Length; i++)
            {
                // Each character must be below 127 to index intCode. With m = 9 and n = 1, 'A'
                // (65) becomes 68 ('D').
                intNumber[i] = intCode[Convert.ToInt32(Charcode[i])] + Convert.ToInt32(Charcode[i]);
            }
            String strvrong = "";
            for (int i = 1; i < intNumber.Length; i++)
            {
                // Values already in 0-9, A-Z or a-z are kept as they are.
                if (intNumber[i] >= 48 && intNumber[i] <= 57)
                {
                    strvrong += Convert.ToChar(intNumber[i]).ToString();
                }
                else if (intNumber[i] >= 65 && intNumber[i] <= 90)
                {
                    strvrong += Convert.ToChar(intNumber[i]).ToString();
                }
                else if (intNumber[i] >= 97 && intNumber[i] <= 122)
                {
                    strvrong += Convert.ToChar(intNumber[i]).ToString();
                }
                else if (intNumber[i] > 122)
                {
                    // Above 'z' subtracts 10. For example, 'z' (122) with m = 9 and n = 1 gives
                    // 128, which becomes 118 ('v').
                    strvrong += Convert.ToChar(intNumber[i] - 10).ToString();
                }
                else
                {
                    // Gaps between ranges subtract 9. For example, '9' (57) with m = 9 and n = 1
                    // gives 61, which becomes 52 ('4'); values 91-96 become 'R' to 'W'.
                    strvrong += Convert.ToChar(intNumber[i] - 9).ToString();
                }
            }
            String strMNum2 = "";
            // Reads the same registry part that getMNum appends. If it is missing, a new one is
            // created here, which changes the machine code later returned by getMNum.
            if (retkey.GetValue("key2KnowledgeContest", 0).ToString().Trim() == "0" || string.IsNullOrEmpty(retkey.GetValue("key2KnowledgeContest", 0).ToString().Trim()))
            {
                strMNum2 = getRandrom(4);
                retkey.SetValue("key2KnowledgeContest", strMNum2);
            }
            else
            {
                strMNum2 = retkey.GetValue("key2KnowledgeContest", 0).ToString().Trim();
            }
            // Unlike getMNum, this filter keeps 0 and 1 as well. The result is then padded or
            // truncated to 24 characters, the width CheckReg compares.
            String strCpuNum = System.Text.RegularExpressions.Regex.Replace(MyMc.Encrypt(strvrong, strMNum2), @"[^0-9A-Za-z]", "");
            if (strCpuNum.Length < 24)
            {
                strCpuNum = strCpuNum.PadLeft(24, 'b');
            }
            else
            {
                strCpuNum = strCpuNum.Substring(0, 24);
            }

            return strCpuNum;

        }
        //获取CPU注册验证码
        public string getRNum()
        {
            // Same derivation as getRNum(string), but the source is this machine's current code.
            setIntCode();
            for (int i = 1; i < Charcode.Length; i++)
            {

                // Calls getMNum again for each of the 24 characters, so every character re-reads
                // the registry and hardware IDs.
                Charcode[i] = Convert.ToChar(getMNum().Substring(i - 1, 1));
            }
            for (int i = 1; i < intNumber.Length; i++)
            {
                intNumber[i] = intCode[Convert.ToInt32(Charcode[i])] + Convert.ToInt32(Charcode[i]);
            }
            String strvrong = "";
            for (int i = 1; i < intNumber.Length; i++)
            {
                if (intNumber[i] >= 48 && intNumber[i] <= 57)
                {
                    strvrong += Convert.ToChar(intNumber[i]).ToString();
                }
                else if (intNumber[i] >= 65 && intNumber[i] <= 90)
                {
                    strvrong += Convert.ToChar(intNumber[i]).ToString();
                }
                else if (intNumber[i] >= 97 && intNumber[i] <= 122)
                {
                    strvrong += Convert.ToChar(intNumber[i]).ToString();
                }
                else if (intNumber[i] > 122)
                {
                    strvrong += Convert.ToChar(intNumber[i] - 10).ToString();
                }
                else
                {
                    strvrong += Convert.ToChar(intNumber[i] - 9).ToString();
                }
            }
            String strMNum2 = "";
            if (retkey.GetValue("key2KnowledgeContest", 0).ToString().Trim() == "0" || string.IsNullOrEmpty(retkey.GetValue("key2KnowledgeContest", 0).ToString().Trim()))
            {
                strMNum2 = getRandrom(4);
                retkey.SetValue("key2KnowledgeContest", strMNum2);
            }
            else
            {
                strMNum2 = retkey.GetValue("key2KnowledgeContest", 0).ToString().Trim();
            }
            String strCpuNum = System.Text.RegularExpressions.Regex.Replace(MyMc.Encrypt(strvrong, strMNum2), @"[^0-9A-Za-z]", "");
            if (strCpuNum.Length < 24)
            {
                strCpuNum = strCpuNum.PadLeft(24, 'b');
            }
            else
            {
                strCpuNum = strCpuNum.Substring(0, 24);
            }

            return strCpuNum;

        }
    }
}
