using System;
using System.IO;
using System.Windows.Forms;

namespace DataClass.PlayMp3
{
    public class DealMusic
    {
        /// <summary>
        /// 播放程序目录下的音乐文件
        /// </summary>
        public static void PlayMusic(string fileName)
        {
            AudioPlay audio = new AudioPlay(new AudioModel(Path.Combine(Application.StartupPath, fileName), Guid.NewGuid().ToString()));
            audio.Open();
            audio.Play();
        }
    }
}
