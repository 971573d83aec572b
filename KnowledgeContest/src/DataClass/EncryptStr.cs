using System;
using System.Text;

namespace DataClass.EncryptStr
{
    public class EncryptStr
    {
        /// <summary>
        /// 题库中的题目以UTF-8文本的Base64形式保存
        /// </summary>
        public static string Decrypt(string str)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(str));
        }
    }
}
