/*
 * Gives each test the same starting point: the constructor copies schema.sql next to the test
 * host, deletes leftover files, writes a one-key config.ini and points MyModule at test.db before
 * the test body runs. The helpers run SQL through one shared MyModule, build tiny PNG and WAV byte
 * arrays, write files that Dispose deletes, read INI values and raise protected Control events by
 * reflection. The assembly attribute below turns off parallel tests, so the static fields here and
 * in MyModule are never used by two tests at once.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using MyProject;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KnowledgeContest.Tests
{
    /// <summary>
    /// Each test gets a fresh config.ini and database beside the test host (Application.StartupPath),
    /// made from the shipped schema.sql, and removed again afterwards.
    /// </summary>
    public abstract class Fixture : IDisposable
    {
        protected static readonly string Dir = Application.StartupPath;
        protected static readonly string Ini = Path.Combine(Dir, "config.ini");
        protected readonly string Db = Path.Combine(Dir, "test.db");

        protected Fixture()
        {
            // The copy overwrites any earlier one, and it lands beside the test host, where the
            // program looks, which need not be the test assembly's folder.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"), Path.Combine(Dir, "schema.sql"), true);
            // Runs before the new config is written, so leftovers from an earlier aborted run are
            // removed; at this point files is still empty.
            Clean();
            // Only the 系统设置 section with ip地址 is written; tests add further keys on top of it.
            File.WriteAllText(Ini, "[系统设置]\nip地址=127.0.0.1\n");
            MyModule.DataFile = Db;
            MyModule.bool_start = false;
        }

        /// <summary>
        /// Created once and shared by every test; it works on whatever MyModule.DataFile holds when
        /// it is called.
        /// </summary>
        protected static MyModule Mc = new MyModule();

        protected void Sql(string sql, params object[] values)
        {
            // The values fill the ? placeholders of sql in order, as the tests' update statements
            // do.
            Mc.getsqlcom(sql, values);
        }

        /// <summary>
        /// Encodes a blank bitmap of the given size as PNG, so tests can check the size that comes
        /// back out of the database.
        /// </summary>
        protected static byte[] Png(int width, int height)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Builds a complete 52-byte PCM WAV file holding eight samples of silence.
        /// </summary>
        protected static byte[] Wav()
        {
            var stream = new MemoryStream();
            var w = new BinaryWriter(stream);
            // RIFF chunk size 44 is the whole file (52 bytes) minus the 8 bytes of "RIFF" and the
            // size field.
            w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + 8);
            w.Write(Encoding.ASCII.GetBytes("WAVEfmt ")); w.Write(16);
            // Format 1 (PCM), one channel, 8000 samples per second, 8000 bytes per second, block
            // align 1, 8 bits per sample.
            w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
            // For unsigned 8-bit PCM the value 128 is the midpoint, so the eight data bytes are
            // silence.
            w.Write(Encoding.ASCII.GetBytes("data")); w.Write(8); w.Write(new byte[] { 128, 128, 128, 128, 128, 128, 128, 128 });
            return stream.ToArray();
        }

        /// <summary>
        /// Paths written by FileIn; Clean deletes them when the test is disposed.
        /// </summary>
        private readonly System.Collections.Generic.List<string> files = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Overwrites any file of that name in Dir and returns its full path.
        /// </summary>
        protected string FileIn(string name, byte[] bytes)
        {
            string path = Path.Combine(Dir, name);
            files.Add(path);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// file is relative to Dir; a missing section or key yields "" because that is the default
        /// passed, and values longer than 254 characters are cut off.
        /// </summary>
        protected static string ReadIni(string file, string section, string key)
        {
            var value = new StringBuilder(255);
            GetPrivateProfileString(section, key, "", value, 255, Path.Combine(Dir, file));
            return value.ToString();
        }

        private void Clean()
        {
            // schema.sql is left in place; only the recorded files, config.ini, test.db, error.ini
            // and log.txt are removed, and missing ones are skipped.
            foreach (string f in files.Concat(new[] { Ini, Db, Path.Combine(Dir, "error.ini"), Path.Combine(Dir, "log.txt") }))
            {
                if (File.Exists(f)) File.Delete(f);
            }
        }

        protected static void Raise(Control control, string on, EventArgs e)
        {
            // Finds the non-public Control method named on whose single parameter is exactly e's
            // runtime type, so OnMouseDown needs a MouseEventArgs and OnMouseLeave an EventArgs;
            // another pairing finds no method and Invoke throws.
            typeof(Control).GetMethod(on, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        /// <summary>
        /// A drag with the left button from (x, y) by (dx, dy), then the mouse leaves
        /// </summary>
        protected static void Drag(Control control, int x, int y, int dx, int dy)
        {
            // The screen cursor moves by the same amount as the event coordinates: with dx 20 and
            // dy -5 it goes from (100, 100) to (120, 95) while the event point goes from (x, y) to
            // (x+20, y-5).
            Cursor.Position = new Point(100, 100);
            Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            Cursor.Position = new Point(100 + dx, 100 + dy);
            Raise(control, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x + dx, y + dy, 0));
            // The drag ends with a leave and no mouse-up.
            Raise(control, "OnMouseLeave", EventArgs.Empty);
        }

        /// <summary>
        /// Virtual so test classes can reset the static state they changed before the files are
        /// removed.
        /// </summary>
        public virtual void Dispose()
        {
            Clean();
        }
    }
}
