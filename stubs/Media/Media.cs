// Stand-ins for the media components that are not available here: mp3 playback (AudioPlay keeps
// its play state and makes no sound), the video window (FormVideo shows the name of the file it
// was given) and the Caps Lock key (SetCap does nothing on this system). A WAV file given to
// AudioPlay is played by System.Media.SoundPlayer, which Mono has.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataClass
{
    public enum PlayState
    {
        Stop,
        Open,
        Playing,
        Pause,
    }

    public class AudioModel
    {
        public string Path;
        public string ID;

        public AudioModel(string path, string id) : this(path, id, null)
        {
        }

        public AudioModel(string path, string id, object owner)
        {
            Path = path;
            ID = id;
        }
    }

    public class AudioPlay
    {
        private readonly AudioModel model;

        public AudioPlay(AudioModel model)
        {
            this.model = model;
            PlayState = PlayState.Stop;
        }

        public PlayState PlayState { get; private set; }
        public bool IsSingleLoop { get; set; }

        public void Open() { PlayState = PlayState.Open; }
        public void Play()
        {
            PlayState = PlayState.Playing;
            if (model.Path.EndsWith(".wav", System.StringComparison.OrdinalIgnoreCase) && File.Exists(model.Path))
            {
                new System.Media.SoundPlayer(model.Path).Play();
            }
        }
        public void Pause() { PlayState = PlayState.Pause; }
        public void Stop() { PlayState = PlayState.Stop; }
        public void Dispose() { PlayState = PlayState.Stop; }
    }
}

namespace DataClass.Utils
{
    public class SetCap
    {
        public static void SetCapsLock(bool on)
        {
        }
    }
}

namespace KnowledgeContest
{
    public class FormVideo : Form
    {
        private readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.White };

        public FormVideo()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.Black;
            Controls.Add(label);
        }

        public void Ini(string path)
        {
            label.Text = Path.GetFileName(path);
        }
    }
}
