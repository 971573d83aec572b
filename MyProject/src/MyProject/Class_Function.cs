/*
 * Static helpers for a WinForms quiz display: they read and write look-and-layout settings (fonts,
 * colors, alignment, sizes, positions, images) in config.ini in the startup folder, store and load
 * pictures and WAV audio in OLE DB tables keyed by integer id, and fill shared static fields on
 * MyModule. Each INI helper builds a new Ini over the same path, so the file on disk is the only
 * state shared between writes and later reads. The dialog-driven setters save invariant-culture
 * strings that the matching ReadIni* methods convert back. Most readers catch every exception and
 * return a fallback. SetImage caches background images in MyModule fields, and GetLocSizeImg uses
 * that cache once MyModule.bool_start is true, so SetImage has to run first.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using MyWinformControl;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Media;
using MyProject.Properties;


using Paway.Windows.Forms;




namespace MyProject
{
    /// <summary>
    /// Every member is static and the class keeps no instance state; settings go through the shared
    /// config.ini file, and database work goes through MyModule for connections, queries and the
    /// static fields it fills.
    /// </summary>
    public class Class_Function
    {
        #region   声明 API 函数

        //隐藏任务栏 
        //      此代码声明了一个 PInvoke User32.dll 中的 ShowWindow函数
        //      为了隐藏这个任务栏，我们调用的API函数和测试的窗口名称，以便由系统可以找到这个窗口。
        /// 声明常量
        private const int SW_HIDE = 0;
        private const int SW_RESTORE = 9;

        /// <summary>
        /// ShowWindow takes the window handle as an int plus one of the SW_ command values; its
        /// return value reports whether the window was visible before, not whether the call
        /// succeeded.
        /// </summary>
        [DllImport("user32.dll")]

        public static extern int ShowWindow(int hwnd, int nCmdShow);

        /// <summary>
        /// FindWindow matches a top-level window by class name, title or both, where null means
        /// any; it returns 0 when no window matches.
        /// </summary>
        [DllImport("user32.dll")]

        public static extern int FindWindow(string lpClassName, string lpWindowName);

        #endregion


        #region 字体、颜色、图片、语音更改 读写
        /// <summary>
        /// Reads a raw value from an INI file into the caller's StringBuilder, copying at most size
        /// minus one characters; StrToImg calls it with a 65000-character buffer, and text beyond
        /// that is cut off.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath); 
        /// <summary>
        /// 格式字符串
        /// </summary>
        public static string str_format;

        public static int int_guize = 0;
        /// <summary>
        /// 删除节
        /// </summary>
        /// <param name="str"></param>
        public static void EraseSection(string str)
        {
            // The whole named section, with every key in it, is removed from config.ini in the
            // startup folder.
            Ini readIni = new Ini(Application.StartupPath + "/config.ini");
            readIni.EraseSection(str);
        }



        /// <summary>
        ///设置指定_Label的字体
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="control"></param>
        public static void SetFont(string section, string key,Control control)
        {
            // Cancel leaves both the control and the stored setting unchanged; any other result
            // applies the chosen font and saves it.
            FontDialog f = new FontDialog();
            if (f.ShowDialog() != DialogResult.Cancel)
            {
                control.Font = f.Font;
                FontConverter myFontConverter = new FontConverter();
                // The font is stored as an invariant-culture string so ReadIniFont can rebuild the
                // same Font with ConvertFromInvariantString under any current culture.
                WriteIni(section, key, myFontConverter.ConvertToInvariantString(f.Font));
                f.Dispose();
            }         
        }

        /// <summary>
        /// 设置datagridview字体
        /// </summary>
        /// <param name="control"></param>
        public static bool SetFont(string section, string key, DataGridViewCellStyle control)
        {
            // Returns true only when a font was chosen and saved; a cancelled dialog returns false
            // quietly, while an exception shows its message and returns false.
            try
            {
                Ini readIni = new Ini(Application.StartupPath + "/config.ini");
                FontDialog f = new FontDialog();
                if (f.ShowDialog() != DialogResult.Cancel)
                {
                    control.Font = f.Font;
                    FontConverter myFontConverter = new FontConverter();
                    // Writes through readIni directly instead of WriteIni; both use the same
                    // config.ini path.
                    readIni.Writue(section, key, myFontConverter.ConvertToInvariantString(f.Font));
                    f.Dispose();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        ///设置指定_Label的字体颜色
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="control"></param>
        public static bool SetColor(string section, string key, Control control)
        {
            // Only OK applies the color; the try covers applying and saving, so a write failure
            // returns false after the control's color has already changed.
            ColorDialog dlg = new ColorDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    control.ForeColor = dlg.Color;
                    ColorConverter myColorConverter = new ColorConverter();
                    // Stored in invariant form for ReadIniColor to parse back; ColorConverter
                    // keeps a named color by its name.
                    WriteIni(section, key, myColorConverter.ConvertToInvariantString(dlg.Color));
                }
                catch (Exception) { return false; }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 设置datagridview背景色或前景色
        /// </summary>
        /// <param name="control"></param>
        /// <param name="flag">1设置背景，2设置前景</param>
        public static bool SetColor(string section, string key, DataGridViewCellStyle control,string flag)
        {
            Ini readIni = new Ini(Application.StartupPath + "/config.ini");
            ColorDialog dlg = new ColorDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Only the exact string "1" selects the background; "2" and any other value,
                    // including null, set the foreground, and either way the color goes to the
                    // same section and key.
                    if (flag == "1")
                    {
                        control.BackColor = dlg.Color;
                    }
                    else
                    {
                        control.ForeColor = dlg.Color;
                    }
                    ColorConverter myColorConverter = new ColorConverter();
                    WriteIni(section, key, myColorConverter.ConvertToInvariantString(dlg.Color));
                }
                catch (Exception) 
                {
                    return false; 
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 写入文本
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void WriteIni(string section, string key, string value)
        {
            // Builds a new Ini over config.ini in the startup folder on every call; no Ini object
            // is kept between calls.
            Ini readIni = new Ini(Application.StartupPath + "/config.ini");
            readIni.Writue(section, key, value);
        }
        /// <summary>
        /// 读取字符串，默认环节
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ReadIniStr(string section, string key)
        {
            // A missing key, an empty value and any exception all come back as "", so callers
            // cannot tell them apart.
            try
            {
                Ini readIni = new Ini(Application.StartupPath + "/config.ini");
                string str_readini = readIni.ReadValue(section, key);
                if (string.IsNullOrEmpty(str_readini))
                {
                    str_readini = "";
                }
                return str_readini;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// 读取字符串，指定默认之为defaultstr
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="defaultstr"></param>
        /// <returns></returns>
        public static string ReadIniStr(string section, string key, string defaultstr)
        {
            try
            {
                Ini readIni = new Ini(Application.StartupPath + "/config.ini");
                string str_readini = readIni.ReadValue(section, key);
                if (string.IsNullOrEmpty(str_readini))
                {
                    // defaultstr covers only an empty value. A failed read returns "", not
                    // defaultstr.
                    str_readini = defaultstr;
                }
                return str_readini;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// 读取int,尺寸等等，默认“环节”
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="defaultstr"></param>
        /// <returns></returns>
        public static int ReadIniInt(string section, string key, string defaultstr)
        {
            // Example: with no stored value and defaultstr "1366" the result is 1366; with a
            // stored "800" it is 800. GetLocSizeImg reads the screen resolution this way.
            try
            {
                Ini readIni = new Ini(Application.StartupPath + "/config.ini");
                string str_readini = readIni.ReadValue(section, key);
                if (string.IsNullOrEmpty(str_readini))
                {
                    str_readini = defaultstr;
                }
                // defaultstr is parsed like a stored value. Any parse failure, such as "abc",
                // returns 0 rather than the default.
                return int.Parse(str_readini);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// 读取int,尺寸等等，会先读section，不存在读fallbacksection，最后才设成参数默认值
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="fallbacksection"></param>
        /// <param name="defaultint"></param>
        /// <returns></returns>
        public static int ReadIniInt(string section, string key, string fallbacksection, int defaultint)
        {
            try
            {
                Ini readIni = new Ini(Application.StartupPath + "/config.ini");
                // Lookup order is section, then fallbacksection under the same key, then defaultint.
                // A value that is present but not an integer also yields defaultint; it does not
                // fall through to fallbacksection.
                string str_readini = readIni.ReadValue(section, key);
                if (string.IsNullOrEmpty(str_readini))
                {
                    // Example: if section lacks the key and fallbacksection holds "300", the
                    // result is 300; if both lack it, defaultint comes back unchanged.
                    str_readini = readIni.ReadValue(fallbacksection, key);
                    if (string.IsNullOrEmpty(str_readini))
                    {
                        return defaultint;
                    }
                }
                // A stored "abc" throws here and the catch returns defaultint.
                return int.Parse(str_readini);
            }
            catch (Exception)
            {
                return defaultint;
            }
        }

        /// <summary>
        /// 读取可见性，默认环节
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="defaultstr"></param>
        /// <returns></returns>
        public static bool ReadIniBool(string section, string key, string defaultstr)
        {
            // Convert.ToBoolean accepts "True" or "False" in any letter case; anything else, such
            // as "1" or "yes", throws, and the method then returns true rather than defaultstr.
            try
            {
                Ini readIni = new Ini(Application.StartupPath + "/config.ini");
                string str_readini = readIni.ReadValue(section, key);
                if (string.IsNullOrEmpty(str_readini))
                {
                    str_readini = defaultstr;
                }
                return Convert.ToBoolean(str_readini);
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// 读取颜色，默认之为黑，默认环节
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="defaultstr"></param>
        /// <returns></returns>
        public static Color ReadIniColor(string section, string key, string defaultstr)
        {
            // On any failure the result is Black whatever defaultstr says, and an unparsable
            // defaultstr also ends up as Black.
            try
            {
                Ini readIni = new Ini(Application.StartupPath + "/config.ini");
                string str_readini = readIni.ReadValue(section, key);
                if (string.IsNullOrEmpty(str_readini))
                {
                    str_readini = defaultstr;
                }
                ColorConverter myColorConverter = new ColorConverter();
                // The cast relies on the converter returning a Color, which
                // ConvertFromInvariantString does for valid names and component lists; anything
                // else throws into the catch.
                return (Color)myColorConverter.ConvertFromInvariantString(str_readini);
            }
            catch (Exception)
            {
                return Color.Black;
            }
        }

        
        
        /// <summary>
        /// 读取颜色，会先读section，不存在读fallbacksection，最后才设成参数默认值
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="fallbacksection"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public static Color ReadIniColor(string section, string key,string fallbacksection, Color col)
        {
            try
            {
                Ini readIni = new Ini(Application.StartupPath + "/config.ini");
                // As with ReadIniInt, a present but unparsable value in section returns col without
                // trying fallbacksection.
                string str_readini = readIni.ReadValue(section, key);
                if (string.IsNullOrEmpty(str_readini))
                {
                    str_readini = readIni.ReadValue(fallbacksection, key);
                    if (string.IsNullOrEmpty(str_readini))
                    {
                        return col;
                    }
                }
                // A value found in either section goes through the same invariant converter that
                // SetColor used to write it.
                ColorConverter myColorConverter = new ColorConverter();
                return (Color)myColorConverter.ConvertFromInvariantString(str_readini);
            }
            catch (Exception)
            {
                return col;
            }
        }



        /// <summary>
        /// 读取字体，出错时为微软雅黑
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="defaultstr"></param>
        /// <returns></returns>
        public static Font ReadIniFont(string section, string key, string defaultstr)
        {
            // An unreadable stored value and an unreadable defaultstr both fall back to a bold
            // 12-point 微软雅黑 font, and a new Font object is created on each failure.
            try
            {
                Ini readIni = new Ini(Application.StartupPath + "/config.ini");
                string str_readini = readIni.ReadValue(section, key);
                if (string.IsNullOrEmpty(str_readini))
                {
                    str_readini = defaultstr;
                }
                FontConverter myFontConverter = new FontConverter();
                // A new Font is created on every call; nothing here caches or disposes it.
                return (Font)myFontConverter.ConvertFromInvariantString(str_readini);
            }
            catch (Exception)
            {
                return new Font("微软雅黑", 12, FontStyle.Bold);
            }
        }
        /// <summary>
        /// 读取字体，会先读section，不存在读fallbacksection，最后才设成参数默认值
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="fallbacksection"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        public static Font ReadIniFont(string section, string key, string fallbacksection, Font font)
        {
            try
            {
                Ini readIni = new Ini(Application.StartupPath + "/config.ini");
                string str_readini = readIni.ReadValue(section, key);
                if (string.IsNullOrEmpty(str_readini))
                {
                    str_readini = readIni.ReadValue(fallbacksection, key);
                    if (string.IsNullOrEmpty(str_readini))
                    {
                        return font;
                    }
                }
                FontConverter myFontConverter = new FontConverter();
                // Each successful read creates a new Font, and the caller owns it; the font
                // argument itself is returned only on the fallback paths.
                return (Font)myFontConverter.ConvertFromInvariantString(str_readini);
            }
            catch (Exception)
            {
                return font;
            }
        }


        /// <summary>
        /// 读取对齐方式，默认中中
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="defaultstr"></param>
        /// <returns></returns>
        public static ContentAlignment ReadIniTextAlign(string section, string key, string defaultstr)
        {
            // The stored value is one of nine two-character codes: the first character sets the
            // vertical position and the second the horizontal, so "上左" gives TopLeft and "下右"
            // gives BottomRight.
            try
            {
                Ini readIni = new Ini(Application.StartupPath + "/config.ini");
                string str_readini = readIni.ReadValue(section, key);
                if (string.IsNullOrEmpty(str_readini))
                {
                    str_readini = defaultstr;
                }
                // An unmatched string falls to MiddleCenter instead of failing, so a mistyped
                // value in the file gives centred text.
                switch (str_readini)
                {
                    case ("下中"): return ContentAlignment.BottomCenter;
                    case ("下左"): return ContentAlignment.BottomLeft;
                    case ("下右"): return ContentAlignment.BottomRight;
                    case ("中中"): return ContentAlignment.MiddleCenter;
                    case ("中左"): return ContentAlignment.MiddleLeft;
                    case ("中右"): return ContentAlignment.MiddleRight;
                    case ("上中"): return ContentAlignment.TopCenter;
                    case ("上左"): return ContentAlignment.TopLeft;
                    case ("上右"): return ContentAlignment.TopRight;
                    default: return ContentAlignment.MiddleCenter;
                }
            }
            catch (Exception)
            {
                return ContentAlignment.MiddleCenter;
            }
        }
        /// <summary>
        /// 读取对齐方式，会先读section，不存在读fallbacksection，最后才设成参数默认值
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="fallbacksection"></param>
        /// <param name="ca"></param>
        /// <returns></returns>
        public static ContentAlignment ReadIniTextAlign(string section, string key, string fallbacksection, ContentAlignment ca)
        {
            try
            {
                Ini readIni = new Ini(Application.StartupPath + "/config.ini");
                string str_readini = readIni.ReadValue(section, key);
                if (string.IsNullOrEmpty(str_readini))
                {
                    str_readini = readIni.ReadValue(fallbacksection, key);
                    if (string.IsNullOrEmpty(str_readini))
                    {
                        return ca;
                    }
                }
                // Unlike the other fallback readers, an unmatched value returns MiddleCenter, not
                // ca; ca is used only when both sections lack the key or an exception occurs.
                switch (str_readini)
                {
                    case ("下中"): return ContentAlignment.BottomCenter;
                    case ("下左"): return ContentAlignment.BottomLeft;
                    case ("下右"): return ContentAlignment.BottomRight;
                    case ("中中"): return ContentAlignment.MiddleCenter;
                    case ("中左"): return ContentAlignment.MiddleLeft;
                    case ("中右"): return ContentAlignment.MiddleRight;
                    case ("上中"): return ContentAlignment.TopCenter;
                    case ("上左"): return ContentAlignment.TopLeft;
                    case ("上右"): return ContentAlignment.TopRight;
                    default: return ContentAlignment.MiddleCenter;
                }
            }
            catch (Exception)
            {
                return ca;
            }
        }
        #endregion

        #region  图片、语音
        /// <summary>
        /// ＃＃＃＃＃＃更换指定id table照片方法(有获取图片路径对话框)
        /// </summary>
        /// <param name="control"></param>
        /// <param name="str_id"></param>
        /// <param name="str_table"></param>
        /// <returns></returns>
        public static bool ChangePhoto(Control control, string str_id,string str_table)
        {
            // The outer catch shows one message for every failure (dialog, file read or database)
            // and returns false; false also means the dialog was cancelled or the file was too
            // large.
            try
            {
                OpenFileDialog open_file_dialog = new OpenFileDialog();
                // The filter matches by extension only; the file's content is decoded later, when
                // SetPhoto builds the image.
                open_file_dialog.Filter = "图像文件(*.BMP;*.JPG;*.GIF;*.png)|*.BMP;*.JPG;*.GIF;*.png";
                open_file_dialog.RestoreDirectory = true;
                if (open_file_dialog.ShowDialog() == DialogResult.OK)
                {
                    System.IO.FileInfo fileinfo = new System.IO.FileInfo(open_file_dialog.FileName);
                    // Size in mebibytes: a 3,500,000-byte file gives 3,500,000 / 1,048,576 ≈ 3.34
                    // and is refused, while exactly 3 × 1,048,576 bytes gives 3 and passes.
                    float filesize = fileinfo.Length / (1024f * 1024f);
                    if (filesize > 3)
                    {
                        MessageBox.Show("图片大小不能超过3M,目前图片大小" + filesize.ToString() + "M", "提示！");
                        return false;
                    }
                    // OLE DB binds "?" placeholders by position, so the two AddWithValue calls
                    // below have to stay in the order photo, then id.
                    string str = "update " + str_table + " set 照片=? where id=?";
                    OleDbConnection objConn = MyModule.getcon();
                    OleDbCommand cmd = new OleDbCommand(str, objConn);
                    // FileMode.Open requires the file to exist; the whole file is then read into
                    // memory with one ReadBytes call.
                    FileStream fs = new FileStream(open_file_dialog.FileName, FileMode.Open);
                    BinaryReader br = new BinaryReader(fs);
                    try
                    {
                        Byte[] bytes = br.ReadBytes((int)fs.Length);
                        cmd.Parameters.AddWithValue("?", bytes);
                        // A non-numeric str_id throws here, before the update runs; the file and
                        // the connection are closed all the same, and the catch shows the message.
                        cmd.Parameters.AddWithValue("?", int.Parse(str_id));
                        cmd.ExecuteNonQuery();
                    }
                    finally
                    {
                        // The finally closes the reader, the file and the connection whether or
                        // not the update succeeded, and any exception still reaches the outer
                        // catch.
                        br.Close();
                        fs.Close();
                        fs.Dispose();
                        MyModule.con_close();
                    }
                    // Reloads the picture from the table instead of from the file, so the control
                    // shows what was actually stored; a SetPhoto failure goes to error.ini and
                    // does not change the true result.
                    SetPhoto(control, str_id, str_table);

                    return true;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message + "\n更换照片失败!", "提示！");
                return false;
            }

        }
        /// <summary>
        /// 更换指定id table照片方法
        /// </summary>
        /// <param name="control"></param>
        /// <param name="str_id"></param>
        /// <param name="str_table"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool ChangePhoto(Control control, string str_id, string str_table, string path)
        {
            // Behaves like the dialog-only overload, with the same 3 MB limit, parameter order and
            // reload, except that the dialog first opens in path.
            try
            {
                OpenFileDialog open_file_dialog = new OpenFileDialog();
                open_file_dialog.InitialDirectory = path;
                open_file_dialog.Filter = "图像文件(*.BMP;*.JPG;*.GIF;*.png)|*.BMP;*.JPG;*.GIF;*.png";
                open_file_dialog.RestoreDirectory = true;
                if (open_file_dialog.ShowDialog() == DialogResult.OK)
                {
                    System.IO.FileInfo fileinfo = new System.IO.FileInfo(open_file_dialog.FileName);
                    float filesize = fileinfo.Length / (1024f * 1024f);
                    if (filesize > 3)
                    {
                        MessageBox.Show("图片大小不能超过3M,目前图片大小" + filesize.ToString() + "M", "提示！");
                        return false;
                    }
                    string str = "update " + str_table + " set 照片=? where id=?";
                    OleDbConnection objConn = MyModule.getcon();
                    OleDbCommand cmd = new OleDbCommand(str, objConn);
                    FileStream fs = new FileStream(open_file_dialog.FileName, FileMode.Open);
                    BinaryReader br = new BinaryReader(fs);
                    try
                    {
                        Byte[] bytes = br.ReadBytes((int)fs.Length);
                        cmd.Parameters.AddWithValue("?", bytes);
                        cmd.Parameters.AddWithValue("?", int.Parse(str_id));
                        cmd.ExecuteNonQuery();
                    }
                    finally
                    {
                        br.Close();
                        fs.Close();
                        fs.Dispose();
                        MyModule.con_close();
                    }
                    SetPhoto(control, str_id, str_table);

                    return true;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message + "\n更换照片失败!", "提示！");
                return false;
            }

        }
        /// <summary>
        /// byte转hex
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string byteToHexStr(byte[] bytes)
        {
            // Each byte becomes two upper-case hex digits with no separator, so {0x0A, 0xFF} gives
            // "0AFF"; null gives "".
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    returnStr += bytes[i].ToString("X2");
                }
            }
            return returnStr;
        }
        /// <summary>
        /// hex转byte转
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public static byte[] strToHexByte(string hexString)
        {
            // Spaces are removed first, so "0A FF" and "0AFF" both give {0x0A, 0xFF}, with each
            // pair parsed in base 16; a null argument throws at Replace.
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);

            return returnBytes;
        }
        /// <summary>
        /// 读取图片字符串
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static Image StrToImg(string section, string key)
        {
            try
            {
                // The buffer holds 65000 characters, so a longer hex string is cut short before
                // decoding and then fails.
                StringBuilder retVal = new StringBuilder(65000);
                string filePath=Application.StartupPath + "/config.ini";
                GetPrivateProfileString(section, key, "", retVal, 65000, filePath);
                // Spaces are stripped as in strToHexByte; a missing key reads as the empty default
                // and returns null.
                string hexString = retVal.Replace(" ", "").ToString();
                if(string.IsNullOrEmpty(hexString))
                {
                    return null;
                }               
                if ((hexString.Length % 2) != 0)
                    hexString += " ";
                byte[] returnBytes = new byte[hexString.Length / 2];
                for (int i = 0; i < returnBytes.Length; i++)
                    returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);

                // The stream is not closed because the returned image keeps reading from it; any
                // decoding error returns null.
                MemoryStream stream = new MemoryStream(returnBytes);
                return System.Drawing.Image.FromStream(stream);
            }
            catch (Exception)
            {
                return null;
            }

        }
        /// <summary>
        /// byte数组转图片方法
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static Image HexByteToImg(byte[] bytes)
        {
            // The stream stays open for as long as the image lives; null bytes throw from the
            // MemoryStream constructor, and this method catches nothing.
            MemoryStream ms = new MemoryStream(bytes);
            return System.Drawing.Image.FromStream(ms);
        }

        /// <summary>
        /// ＃＃＃＃＃＃更换指定id table音频
        /// </summary>
        /// <param name="str_id"></param>
        /// <param name="str_table"></param>
        /// <returns></returns>
        public static bool ChangeAudio(string str_id, string str_table)
        {
            // Unlike ChangePhoto there is no size limit, and the chosen WAV is played once as a
            // preview before it is saved.
            try
            {
                    OpenFileDialog open_file_dialog = new OpenFileDialog();
                    open_file_dialog.InitialDirectory = Application.StartupPath + "\\音频\\";
                    open_file_dialog.Filter = "音频文件(*.wav)|*.wav";
                    open_file_dialog.RestoreDirectory = true;
                    if (open_file_dialog.ShowDialog() == DialogResult.OK)
                    {
                        string str = "update " + str_table + " set 音频=? where id=?";
                        OleDbConnection objConn = MyModule.getcon();
                        OleDbCommand cmd = new OleDbCommand(str, objConn);
                        FileStream fs = new FileStream(open_file_dialog.FileName, FileMode.Open);
                        BinaryReader br = new BinaryReader(fs);
                        try
                        {
                            Byte[] bytes = br.ReadBytes((int)fs.Length);
                            // PlayMusic returns at once, so the preview keeps sounding while the
                            // update runs; if it throws, the update is skipped and the finally
                            // still closes everything.
                            PlayMusic(new MemoryStream(bytes));
                            cmd.Parameters.AddWithValue("?", bytes);
                            cmd.Parameters.AddWithValue("?", int.Parse(str_id));
                            cmd.ExecuteNonQuery();
                        }
                        finally
                        {
                            br.Close();
                            fs.Close();
                            fs.Dispose();
                            MyModule.con_close();
                        }
                        return true;
                    }
                return false;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message + "\n更换音频失败!", "提示！");
                return false;
            }

        }
        /// <summary>
        /// 播放指定id table音频
        /// </summary>
        /// <param name="str_id"></param>
        /// <param name="str_table"></param>
        /// <returns></returns>
        public static bool PlayAudio(string str_id , string str_table)
        {
            // Returns true when stored audio was found and playback started, and false for no row
            // or a null column; a non-numeric id fails at int.Parse before the query and shows a
            // message.
            try
            {
                MyModule m = new MyModule();
                System.Data.DataTable dt = m.getDataTable("select 音频 from " + str_table + " where id=" + int.Parse(str_id));
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["音频"] == DBNull.Value)
                    {
                        return false;
                    }
                    // The column is cast straight to a byte array, so it has to hold binary data.
                    Byte[] bytes = (Byte[])dt.Rows[0]["音频"];
                    System.IO.MemoryStream ms = new MemoryStream(bytes);
                    PlayMusic(ms);
                    return true;
                }
                return false;

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提示！"); 
                return false;
            }
        }


   
        /// <summary>
        /// 播放内嵌+wav提示音
        /// </summary>
        /// <param name="str_id"></param>
        /// <param name="str_table"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static bool PlayAudio(string str_id, string str_table, string filename)
        {
            try
            {
                MyModule m = new MyModule();
                // Same lookup as the two-argument PlayAudio: first row, 音频 column, false when it
                // is missing or null.
                System.Data.DataTable dt = m.getDataTable("select 音频 from " + str_table + " where id=" + int.Parse(str_id));
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["音频"] == DBNull.Value)
                    {
                        return false;
                    }
                    Byte[] bytes = (Byte[])dt.Rows[0]["音频"];
                    System.IO.MemoryStream ms = new MemoryStream(bytes);

                    // PlaySync blocks the calling thread until the stored clip ends; only then
                    // does the second sound from the startup folder start, and that one plays
                    // without waiting.
                    SoundPlayer sp = new SoundPlayer();
                    // The position is reset so Load reads the clip from its first byte.
                    ms.Position = 0;
                    sp.Stream = null;
                    sp.Stream = ms;
                    sp.Load();
                    sp.PlaySync();

                    // The file is filename + ".wav" in the startup folder.
                    SoundPlayer sp1 = new SoundPlayer(Application.StartupPath + "\\" + filename + ".wav");
                    sp1.Load();
                    sp1.Play();
                 
                    return true;

                }
                return false;

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提示！");

                return false;
            }
        }

        /// <summary>
        /// 不带停顿判题语音
        /// </summary>
        /// <param name="ms"></param>
        public static void PlayMusic(System.IO.MemoryStream ms, string filename)
        {
            // PlayMusicSync runs on a thread-pool thread through BeginInvoke, so the caller is not
            // blocked by the PlaySync inside it.
            System.Action<System.IO.MemoryStream, string> action = new Action<System.IO.MemoryStream, string>(PlayMusicSync);
            // Returns before either sound plays, so a second call can start while the first pair
            // is still playing.
            action.BeginInvoke(ms, filename, null, null);
        }
        /// <summary>
        /// Plays the clip to its end on the current thread, then starts filename + ".wav" from the
        /// startup folder and returns without waiting for it.
        /// </summary>
        public static void PlayMusicSync(System.IO.MemoryStream ms, string filename)
        {
            SoundPlayer sp = new SoundPlayer();
            // Resetting the position lets a stream that has already been played be loaded again
            // from the start.
            ms.Position = 0;
            sp.Stream = null;
            sp.Stream = ms;
            sp.Load();
            sp.PlaySync();
            SoundPlayer sp1 = new SoundPlayer(Application.StartupPath + "\\" + filename + ".wav");
            sp1.Load();
            sp1.Play();
           
        }
        /// <summary>
        /// 带停顿响铃音
        /// </summary>
        /// <param name="ms"></param>
        public static void PlayMusic(System.IO.MemoryStream ms)
        {
            // Play starts playback on another thread and returns at once, so callers go on while
            // the clip sounds.
            SoundPlayer sp = new SoundPlayer();
            ms.Position = 0;
            sp.Stream = null;
            sp.Stream = ms;
            sp.Load();
            sp.Play();
           
        }


        /// <summary>
        /// ＃＃＃＃＃＃根据table id 设置 控件背景用图片
        /// </summary>
        /// <param name="control"></param>
        /// <param name="str_id"></param>
        /// <param name="str_table"></param>
        /// <returns></returns>
        public static bool SetPhoto(Control control, string str_id, string str_table)
        {
            // flag names the row in error.ini if something fails; it starts as 题目 and is replaced
            // by the row's 备注 and then by its 名称, so 名称 wins when both columns exist.
            string flag = "题目";
            try
            {
                MyModule mymodule = new MyModule();
                // The id has to parse as an integer; "select *" lets the column checks below work
                // for any table that has a 照片 column.
                System.Data.DataTable dt = mymodule.getDataTable("select * from " + str_table + " where id=" + int.Parse(str_id));
                if (dt.Rows.Count > 0)
                {
                    if (dt.Columns.Contains("备注"))
                    {
                        // A null 备注 or 名称 becomes an empty flag, since DBNull converts to an empty
                        // string.
                        flag = dt.Rows[0]["备注"].ToString();
                    }
                    if (dt.Columns.Contains("名称"))
                    {
                        flag = dt.Rows[0]["名称"].ToString();
                    }
                    // A null picture clears the control's background and returns false, the same
                    // result as when no row matches.
                    if (dt.Rows[0]["照片"] == DBNull.Value)
                    {
                        control.BackgroundImage = null;
                        return false;
                    }
                    Byte[] bytes = (Byte[])dt.Rows[0]["照片"];
                    // The stream is left open because the picture keeps reading from it.
                    System.IO.MemoryStream ms = new MemoryStream(bytes);
                    control.BackgroundImage = Image.FromStream(ms);
                    return true;
                }
                else
                {
                    control.BackgroundImage = null;
                    return false;
                }

            }
            catch (System.Exception ex)
            {
                // Errors go to a separate error.ini in the startup folder, under section 系统错误 with
                // flag as the key; nothing is shown to the user.
                Ini readIni = new Ini(Application.StartupPath + "/error.ini");
                readIni.Writue("系统错误", flag, ex.Message);
                return false;
            }
        }
        /// <summary>
        /// ＃＃＃＃＃＃根据table id 读取图片
        /// </summary>
        /// <param name="str_id"></param>
        /// <param name="str_table"></param>
        /// <returns></returns>
        public static Image ReadPhoto( string str_id, string str_table)
        {
            // Same flow as SetPhoto, but it returns the image instead of setting a control, and
            // returns null for no row, a null picture or any error.
            string flag = "题目";
            try
            {
                string sql = "select 照片 from " + str_table + " where id=" + int.Parse(str_id);
                // Only the 背景图片 table also has its 备注 column selected; for every other table flag
                // stays 题目.
                if (str_table == "背景图片")
                {
                    sql = "select 照片,备注 from " + str_table + " where id=" + int.Parse(str_id);//如果是背景图片，要附加备注作为flag来显示
                }
                MyModule mymodule = new MyModule();
                System.Data.DataTable dt = mymodule.getDataTable(sql);
                if (dt.Rows.Count > 0)
                {
                    if (dt.Columns.Contains("备注"))
                    {
                        flag = dt.Rows[0]["备注"].ToString();
                    }
                    if (dt.Columns.Contains("名称"))
                    {
                        flag = dt.Rows[0]["名称"].ToString();
                    }
                    if (dt.Rows[0]["照片"] == DBNull.Value)
                    {
                        return null;
                    }
                    Byte[] bytes = (Byte[])dt.Rows[0]["照片"];
                    System.IO.MemoryStream ms = new MemoryStream(bytes);
                    return Image.FromStream(ms);
                }
                else
                {
                    return null;
                }

            }
            catch (System.Exception ex)
            {
                Ini readIni = new Ini(Application.StartupPath + "/error.ini");
                // The key joins the table name and flag, e.g. table 背景图片 with 备注 "X" gives
                // "背景图片X", and the message has the current time appended in yyyy-MM-dd HH:mm:ss
                // form.
                readIni.Writue("系统错误", str_table + flag, ex.Message + " 时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                return null;
            }
        }
        /// <summary>
        /// 清除指定table id的照片存档
        /// </summary>
        /// <param name="control"></param>
        /// <param name="str_id"></param>
        /// <param name="str_table"></param>
        public static void SetNullImage(Control control, string str_id, string str_table,bool boolsetimage)
        {
            // Nothing here catches exceptions, so a bad id or a database error reaches the caller
            // and the control is left untouched.
            string str = "update " + str_table + " set 照片=? where id=?";
            OleDbConnection objConn = MyModule.getcon();
            OleDbCommand cmd = new OleDbCommand(str, objConn);
            cmd.Parameters.AddWithValue("?", DBNull.Value);
            cmd.Parameters.AddWithValue("?", int.Parse(str_id));
            cmd.ExecuteNonQuery();
            // Closes the connection returned by getcon directly, where the ChangePhoto methods
            // call MyModule.con_close instead.
            objConn.Close();
            objConn.Dispose();
            // boolsetimage true shows the built-in nophoto placeholder; false leaves the control
            // with no background image.
            if (boolsetimage)
            {
                control.BackgroundImage = Resources.nophoto;
            }
            else
            {
                control.BackgroundImage = null;
            }
        }
        /// <summary>
        /// 成绩判定，只能录入小数点和数字
        /// </summary>
        /// <param name="e"></param>
        public static void Bool_Dec(TextBox tb_score, KeyPressEventArgs e)
        {
            // Only digits, backspace and '.' get through. Any other key is marked handled and
            // never reaches the box.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b' && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // A dot is refused in an empty box; otherwise it is kept if the text with the dot
            // still parses, or if the current text itself does not parse.
            if (e.KeyChar == '.')
            {
                if (tb_score.Text.Length <= 0)
                {
                    e.Handled = true;
                }
                else
                {
                    float f, d;
                    bool parses = false;
                    bool parseswithdot = false;
                    // Example: "12" + "." is "12.", which parses, so the dot is accepted; "1.2" +
                    // "." is "1.2.", which fails while "1.2" parses, so a second dot is blocked.
                    // Parsing uses the current culture.
                    parses = float.TryParse(tb_score.Text, out d);
                    parseswithdot = float.TryParse((tb_score.Text + e.KeyChar.ToString()), out f);
                    if (!parseswithdot)
                    {
                        if (parses)                        
                            e.Handled = true;
                        else
                            e.Handled = false;
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// 设置公共环节属性
        /// </summary>
        /// <param name="dr"></param>
        public static void SetPublicData(System.Data.DataRow dr)
        {
            // Copies one row into MyModule's static fields, top to bottom; if a column is missing
            // or a value does not parse, the message is shown, fields set before that point keep
            // their new values and the rest keep their old ones.
            try
            {
                MyModule.Str_childhuanjiename = dr["名称"].ToString();        
                // bool.Parse needs "True" or "False" in any case; an empty cell throws and ends
                // the method here.
                MyModule.bool_rand = bool.Parse(dr["是否随机"].ToString());
                MyModule.bool_choose = bool.Parse(dr["是否显示答题卡"].ToString());
                MyModule.bool_time = bool.Parse(dr["是否倒计时"].ToString());
                MyModule.bool_respond = bool.Parse(dr["抢答"].ToString());
                MyModule.dou_fz = Convert.ToDouble(dr["分值"].ToString());
                // These two columns are optional; when they are absent, bool_tishi and bool_back
                // keep whatever values they had before.
                if (dr.Table.Columns.Contains("是否提示"))
                {
                    MyModule.bool_tishi = bool.Parse(dr["是否提示"].ToString());
                }
                if (dr.Table.Columns.Contains("是否透明"))
                {
                    MyModule.bool_back = bool.Parse(dr["是否透明"].ToString());
                }
                // The 抢答 settings are read only when 抢答 is true; otherwise int_respondstyle and
                // bool_respondtime keep their previous values. An empty 抢答模式 gives style 3.
                if (MyModule.bool_respond)
                {
                    if (!string.IsNullOrEmpty(dr["抢答模式"].ToString()))
                    {
                        MyModule.int_respondstyle = int.Parse(dr["抢答模式"].ToString());
                    }
                    else
                    {
                        MyModule.int_respondstyle = 3;
                    }
                    MyModule.bool_respondtime = bool.Parse(dr["是否立即倒计时"].ToString());
                }
                MyModule.bool_chou = bool.Parse(dr["抽题"].ToString());
                // An empty 每行个数 gives 5 per row; a stored "4" is parsed as decimal 4.
                if (!string.IsNullOrEmpty(dr["每行个数"].ToString()))
                {
                    MyModule.dec_pergeshu = decimal.Parse(dr["每行个数"].ToString());
                }
                else
                {
                    MyModule.dec_pergeshu = 5;
                }
                // The time settings are read only when 是否倒计时 is true; empty cells default to 30
                // for 时间 and to 1 for 计时模式.
                if (MyModule.bool_time)
                {
                    if (!string.IsNullOrEmpty(dr["时间"].ToString()))
                    {
                        MyModule.int_time = int.Parse(dr["时间"].ToString());
                    }
                    else
                    {
                        MyModule.int_time = 30;
                    }
                    if (!string.IsNullOrEmpty(dr["计时模式"].ToString()))
                    {
                        MyModule.int_timestyle = int.Parse(dr["计时模式"].ToString());
                    }
                    else
                    {
                        MyModule.int_timestyle = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        } 
        /// <summary>
        /// 设置公共图片数据
        /// </summary>
        /// <returns></returns>
        public static void SetImage()
        {
            try
            {                
                // Rows come in id order, starting above id 1, and each row's position in the
                // result, not its id, decides which MyModule image field it fills.
                System.Data.DataTable dt1 = new MyModule().getDataTable("select 照片 from 背景图片 where id>1 order by id");                
                // A null or empty result leaves every cached image as it was.
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    for (int i = 0; i < dt1.Rows.Count; ++i)
                    {
                        // A null photo skips the assignment but still uses up its index, so later
                        // rows keep their places; rows past index 18 are decoded and then stored
                        // nowhere.
                        if (dt1.Rows[i]["照片"] != DBNull.Value)
                        {
                            Byte[] bytes = (Byte[])dt1.Rows[i]["照片"];
                            // The stream is left open because the cached image keeps reading from it.
                            System.IO.MemoryStream ms = new MemoryStream(bytes);
                            Image returnimage = Image.FromStream(ms);
                            // When ids run from 2 with no gaps, index i holds id i+2, which
                            // matches the imgid keys GetLocSizeImg uses after start: index 4 is id
                            // 6 for Img_timu, and index 18 is id 20 for Img_score.
                            if (i == 0)
                            {
                                MyModule.Img_img = returnimage;
                            }
                            if (i == 1)
                            {
                                MyModule.Img_choose = returnimage;
                            }
                            if (i == 2)
                            {
                                MyModule.Img_guize = returnimage;
                            }
                            if (i == 3)
                            {
                                MyModule.Img_titlechoose = returnimage;
                            }
                            if (i == 4)
                            {
                                MyModule.Img_timu = returnimage;
                            }
                            if (i == 5)
                            {
                                MyModule.Img_daan = returnimage;
                            }
                            if (i == 6)
                            {
                                MyModule.Img_tihao = returnimage;
                            }
                            if (i == 7)
                            {
                                MyModule.Img_time = returnimage;
                            }
                            if (i == 8)
                            {
                                MyModule.Img_childchoose = returnimage;
                            }
                            if (i == 9)
                            {
                                MyModule.Img_tishi = returnimage;
                            }
                            if (i == 10)
                            {
                                MyModule.Img_ScoreName = returnimage;
                            }
                            if (i == 11)
                            {
                                MyModule.Img_choutiback = returnimage;
                            }
                            if (i == 12)
                            {
                                MyModule.Img_choutiformback = returnimage;
                            }
                            if (i == 13)
                            {
                                MyModule.Img_xuanzeformback = returnimage;
                            }
                            if (i == 14)
                            {
                                MyModule.Img_paiming = returnimage;
                            }
                            if (i == 15)
                            {
                                MyModule.Img_guizeform = returnimage;
                            }
                            if (i == 16)
                            {
                                MyModule.Img_childformback = returnimage;
                            }
                            if (i == 17)
                            {
                                MyModule.Img_Scoreback = returnimage;
                            }
                            if (i == 18)
                            {
                                MyModule.Img_score = returnimage;
                            }
                        }                
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示！"); 
            }
        }
        /// <summary>
        /// 创建树
        /// </summary>
        public static void CreateTree(DataTable dt,TreeView treeView)
        {
            try
            {         
                // Image indexes: 0 for a parent node, 1 for a child or for a part with no
                // children, and 2 for any selected node.
                ImageList imgList = new ImageList();
                imgList.Images.Add( Resources.parent);//0
                imgList.Images.Add( Resources.child);//1
                imgList.Images.Add( Resources.blank);//2
                treeView.ImageList = imgList;
                TreeNode treeNode;
                TreeNode partNode;
                treeView.SelectedImageIndex = 2;
                // Maps each part name to its top-level node, so later rows with the same name add
                // children under one parent.
                SortedList sortedList = new SortedList();
                string partname = "";
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Rows with an empty 环节名称 are skipped entirely.
                        partname = dt.Rows[i]["环节名称"].ToString();
                        if (!string.IsNullOrEmpty(partname))
                        {
                            // One query per row asks 环节设置 whether the part has child parts; an
                            // empty or non-boolean answer counts as false.
                            string str = new MyModule().getsqldata("select 子环节 from 环节设置 where 名称='" + partname.Replace("'", "''") + "'");
                            bool boolischild = false;
                            bool.TryParse(str, out boolischild);
                            if (boolischild)
                            {
                                // The first row of a part with children creates the parent node,
                                // tagged with that row's ID, and adds the row as its first child;
                                // later rows of that part only add children.
                                if (sortedList.IndexOfKey(partname) != -1)
                                {
                                    treeNode = (TreeNode)sortedList.GetByIndex(sortedList.IndexOfKey(partname));
                                    TreeNode childNode = new TreeNode();
                                    childNode.Text = dt.Rows[i]["名称"].ToString();
                                    // Each node's Tag holds its row's ID as a string.
                                    childNode.Tag = dt.Rows[i]["ID"].ToString();
                                    childNode.ImageIndex = 1;
                                    treeNode.Nodes.Add(childNode);
                                }
                                else
                                {
                                    partNode = new TreeNode();
                                    partNode.Text = dt.Rows[i]["环节名称"].ToString();
                                    partNode.Tag = dt.Rows[i]["ID"].ToString();
                                    sortedList.Add(dt.Rows[i]["环节名称"].ToString(), partNode);
                                    partNode.ImageIndex = 0;
                                    treeView.Nodes.Add(partNode);

                                    TreeNode childNode = new TreeNode();
                                    childNode.Text = dt.Rows[i]["名称"].ToString();
                                    childNode.Tag = dt.Rows[i]["ID"].ToString();
                                    childNode.ImageIndex = 1;
                                    partNode.Nodes.Add(childNode);
                                }
                            }
                            else
                            {
                                // A part without children becomes one top-level node and is still
                                // registered in sortedList, so a second row with the same name
                                // makes Add throw, the message is shown, and the tree keeps what
                                // was built so far.
                                partNode = new TreeNode();
                                partNode.Text = dt.Rows[i]["环节名称"].ToString();
                                partNode.Tag =dt.Rows[i]["ID"].ToString();
                                sortedList.Add(dt.Rows[i]["环节名称"].ToString(), partNode);
                                partNode.ImageIndex = 1;
                                treeView.Nodes.Add(partNode);
                            }
                        }  
                    }
                    // ExpandAll runs only when dt has rows, so every part's children are visible
                    // at once.
                    treeView.ExpandAll();//展开所有节点
                }        
            }
            catch (Exception ex)
            {
                Frm_msg.show("提示", ex.Message, 1);
            }
        }



        #region 控件大小设置
     

        /// <summary>
        /// 获取控件属性
        /// </summary>
        /// <param name="imgid"></param>
        /// <returns></returns>
        public static LocSizeImg GetLocSizeImg(string Directory, string imgid)
        {
            // Every overload ends in the full GetLocSizeImg; this one uses Directory as its own
            // fallback section, a 155×56 size at (0,0), centred bold 15-point 微软雅黑 text, white on
            // transparent, with the image shown.
            return GetLocSizeImg(Directory, Directory, imgid, new Size(155,56),new Point(0,0),
                ContentAlignment.MiddleCenter,new Font("微软雅黑",15,FontStyle.Bold),Color.White,Color.Transparent,true,"");
        }
        /// <summary>
        /// Same defaults as the two-string overload, but with the caller's size and colors.
        /// </summary>
        public static LocSizeImg GetLocSizeImg(string Directory, string imgid, Size size, Color forecolor, Color backcolor)
        {
            return GetLocSizeImg(Directory, Directory, imgid, size, new Point(0, 0),
                 ContentAlignment.MiddleCenter, new Font("微软雅黑", 15, FontStyle.Bold), forecolor , backcolor , true, "");
        }
        /// <summary>
        /// Like the two-string overload, but with a separate fallback section.
        /// </summary>
        public static LocSizeImg GetLocSizeImg(string Directory, string SubDirectory, string imgid)
        {
            return GetLocSizeImg(Directory, SubDirectory, imgid, new Size(155, 56), new Point(0, 0),
                 ContentAlignment.MiddleCenter, new Font("微软雅黑", 15, FontStyle.Bold), Color.White, Color.Transparent, true, "");
        }
        /// <summary>
        /// Takes size, location, alignment, font and colors from an existing Control_Biaoqian, so
        /// the control's current look is the default wherever config.ini has no value.
        /// </summary>
        public static LocSizeImg GetLocSizeImg(string Directory, string imgid,Control_Biaoqian cb)
        {
            return GetLocSizeImg(Directory, Directory, imgid, cb.Size, cb.Location,
                 cb.lab.TextAlign, cb.lab.Font, cb.lab.ForeColor, cb.BackColor ,true, "");
        }
        /// <summary>
        /// Like the three-string overload, but with the caller's size.
        /// </summary>
        public static LocSizeImg GetLocSizeImg(string Directory, string SubDirectory, string imgid,Size size)
        {
            return GetLocSizeImg(Directory, SubDirectory, imgid, size, new Point(0, 0),
                 ContentAlignment.MiddleCenter, new Font("微软雅黑", 15, FontStyle.Bold), Color.White, Color.Transparent, true, "");
        }
        public static LocSizeImg GetLocSizeImg(string Directory, string SubDirectory, string imgid, Control_Biaoqian cb)
        {
            return GetLocSizeImg(Directory, SubDirectory, imgid, cb.Size, cb.Location,
                 cb.lab.TextAlign, cb.lab.Font, cb.lab.ForeColor, cb.BackColor,true, "");
        }
        /// <summary>
        /// showimg false skips layout and background here, leaving loc, size, img and backcolor
        /// unset by this method; only the font, text color and alignment are read.
        /// </summary>
        public static LocSizeImg GetLocSizeImg(string Directory, string SubDirectory, string imgid, Control_Biaoqian cb
            ,bool showimg,string timuid)
        {
            return GetLocSizeImg(Directory, SubDirectory, imgid, cb.Size, cb.Location,
                 cb.lab.TextAlign, cb.lab.Font, cb.lab.ForeColor, cb.BackColor,showimg,timuid);
        }
        /// <summary>
        /// Each setting is looked up in section Directory, then in SubDirectory, then taken from
        /// the argument, with the same keys for every label: width, height, left, top, 背景颜色, 颜色, 字体
        /// and 对齐方式.
        /// </summary>
        public static LocSizeImg GetLocSizeImg(string Directory, string SubDirectory, string imgid, Size size,Point location,
            ContentAlignment ct, Font font, Color forecolor, Color backcolor, bool showimg, string timuid)
        {
            LocSizeImg l = new LocSizeImg();
            l.Directory = Directory;
            l.SubDirectory = SubDirectory;
            l.ImgId = imgid;
            l.ShowImg = showimg;//是否显示背景图片
            l.ID = timuid;//标签id属性
            if (showimg)
            {

                int width = size.Width;
                int height = size.Height;
                int left = location.X;
                int top = location.Y;
                // The arguments are the last-resort defaults: a key missing from both sections
                // keeps the size or location that was passed in.
                width = Class_Function.ReadIniInt(Directory, "width", SubDirectory, width);
                height = Class_Function.ReadIniInt(Directory, "height", SubDirectory, height);
                left = Class_Function.ReadIniInt(Directory, "left", SubDirectory, left);
                top = Class_Function.ReadIniInt(Directory, "top", SubDirectory, top);
                // The screen size comes from section 分辨率, with 1366×768 when it is missing.
                int x= Class_Function.ReadIniInt("分辨率","x", "1366");
                int y = Class_Function.ReadIniInt("分辨率", "y", "768");
                // Oversized boxes shrink to three quarters of the screen: width 1400 with x 1366
                // becomes Convert.ToInt32(1024.5), which rounds to even and gives 1024, and height
                // 800 with y 768 becomes 576.
                if (width >=x)
                {
                    width = Convert.ToInt32(x*0.75);
                }
                if (height >= y)
                {
                    height = Convert.ToInt32(y*0.75);
                }
                // A left edge past the screen moves so that the box ends at the right edge, e.g.
                // left 1500, width 200, x 1366 gives 1166; a negative value is then raised to 0.
                // Top works the same way against y.
                if (left > x)
                {
                    left = x - width;
                }
                if (left < 0)
                {
                    left = 0;
                }
                if (top > y)
                {
                    top = y - height;
                }
                if (top < 0)
                {
                    top = 0;
                }

                l.loc = new Point(left,top);
                l.size = new Size(width ,height);
                Image img = null;
                // Before start the image is read from 背景图片 by id; afterwards only the images
                // cached by SetImage are used, so SetImage has to run before MyModule.bool_start
                // is set, or every image here comes back null.
                if (MyModule.bool_start==false)//保证在开始线程后调用此方法不读数据库
                {
                    // imgid goes into the SQL as text, so it has to be a numeric id.
                    System.Data.DataTable dt = new MyModule().getDataTable("select 照片 from 背景图片 where id=" + imgid);
                    if (dt != null && dt.Rows.Count > 0 && dt.Rows[0]["照片"] != DBNull.Value)
                    {
                        Byte[] bytes = (Byte[])dt.Rows[0]["照片"];
                        // The stream is left open because the image keeps reading from it.
                        System.IO.MemoryStream ms = new MemoryStream(bytes);
                        img = Image.FromStream(ms);
                    }
                    else
                    {
                        img = null;
                    }
                }
                else
                {
                    // Only these thirteen ids have cached images; any other id, or a cache entry
                    // that is still null, gives no image.
                    if (imgid == "6" && MyModule.Img_timu != null)     //题目
                    {
                        img = MyModule.Img_timu;
                    }
                    else if (imgid == "7" && MyModule.Img_daan != null)//选项
                    {
                        img = MyModule.Img_daan;
                    }
                    else if (imgid == "13" && MyModule.Img_choutiback != null)//抽题画面
                    {
                        img = MyModule.Img_choutiback;
                    }
                    else if (imgid == "4" && MyModule.Img_guize != null)//环节规则
                    {
                        img = MyModule.Img_guize;
                    }
                    else if (imgid == "8" && MyModule.Img_tihao != null)//题号
                    {
                        img = MyModule.Img_tihao;
                    }
                    else if (imgid == "11" && MyModule.Img_tishi != null)//提示
                    {
                        img = MyModule.Img_tishi;
                    }
                    else if (imgid == "9" && MyModule.Img_time != null)//时间
                    {
                        img = MyModule.Img_time;
                    }
                    else if (imgid == "3" && MyModule.Img_choose != null)//答题卡
                    {
                        img = MyModule.Img_choose;
                    }
                    else if (imgid == "5" && MyModule.Img_titlechoose != null)//环节选择画面
                    {
                        img = MyModule.Img_titlechoose;
                    }
                    else if (imgid == "10" && MyModule.Img_childchoose != null)//子环节选择画面
                    {
                        img = MyModule.Img_childchoose;
                    }
                    else if (imgid == "12" && MyModule.Img_ScoreName != null)//分数面板名称
                    {
                        img = MyModule.Img_ScoreName;
                    }
                    else if (imgid == "19" && MyModule.Img_Scoreback != null)//总分说明
                    {
                        img = MyModule.Img_Scoreback;
                    }
                    else if (imgid == "20" && MyModule.Img_score != null)//总分
                    {
                        img = MyModule.Img_score;
                    }
                    else
                    {
                        img = null;
                    }
                }
               
                    // With an image the box is transparent so the picture shows; without one the
                    // background color comes from 背景颜色 in config.ini, falling back to backcolor.
                    if (img != null)
                    {
                        l.backcolor = Color.Transparent;
                    }
                    else
                    {
                        l.backcolor = ReadIniColor(Directory, "背景颜色", SubDirectory, backcolor);
                    }
               

                // img is whatever was chosen above and may be null.
                l.img = img;
            }

            // Text color, font and alignment are read whether or not showimg is set.
            l.fontcolor = ReadIniColor(Directory, "颜色", SubDirectory, forecolor);
            l.font = ReadIniFont(Directory, "字体", SubDirectory, font);
            l.align = ReadIniTextAlign(Directory, "对齐方式", SubDirectory, ct);
            // l carries the resolved layout and style for the caller to apply to its control.
            return l;
        }
        #endregion


    }
}
