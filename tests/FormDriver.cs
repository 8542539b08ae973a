/*
 * Base for tests that drive the player's main form through reflection: it makes and tracks forms,
 * reads private fields, calls private handlers directly, and answers modal dialogs from a timer
 * that runs inside their message loops. It also writes silent-length WAV files and the
 * PlayerList.xml the form reads when it starts, so tests call Wav and Playlist before Start. Each
 * instance gets its own temp folder and removes the shared playlist file; Dispose disposes every
 * started form and deletes the folder. The playlist file and environment variables are
 * process-wide, which is why the assembly attribute runs tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MiniMusicPlayer.Tests
{
    /// <summary>
    /// Drives the real form: its private controls and handlers, the dialogs it opens, and the
    /// playlist file beside the entry program.
    /// </summary>
    public abstract class FormDriver : IDisposable
    {
        /// <summary>
        /// Shared by all tests because it sits beside the test program; the form reads and writes
        /// it, so a stale copy would leak songs into the next test.
        /// </summary>
        protected static readonly string XmlFile = Path.Combine(Application.StartupPath, "PlayerList.xml");
        /// <summary>
        /// A fresh folder per test instance for WAV files and the shutdown log, deleted with its
        /// contents in Dispose.
        /// </summary>
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "mmp-tests-" + Guid.NewGuid().ToString("N"));
        private readonly List<Form> forms = new List<Form>();

        protected FormDriver()
        {
            Directory.CreateDirectory(Dir);
            // Ensures a test that writes no playlist starts without one; File.Delete does nothing
            // when the file is absent.
            File.Delete(XmlFile);
            // The shutdown stand-in in stubs/ comes first on PATH and logs into this test's folder.
            string stubs = Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../../stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("SHUTDOWN_LOG", Path.Combine(Dir, "shutdown.log"));
        }

        public void Dispose()
        {
            foreach (Form form in forms)
            {
                // A delegate built by Handler equals the one the form subscribed (same target and
                // method), so -= detaches it and the handler is not run while the form is torn
                // down.
                form.FormClosing -= Handler<FormClosingEventHandler>(form, "MiniMusicPlayer_FormClosing");
                form.Dispose();
            }
            Directory.Delete(Dir, true);
        }

        protected global::MiniMusicPlayer.MiniMusicPlayer Start()
        {
            var form = new global::MiniMusicPlayer.MiniMusicPlayer();
            forms.Add(form);
            form.Show();
            // Lets the messages queued by showing the form be handled before the test inspects it.
            Application.DoEvents();
            return form;
        }

        protected static T Get<T>(object form, string field)
        {
            // Looks only at instance non-public fields of the runtime type; a wrong name makes
            // GetField return null and the GetValue call throw NullReferenceException.
            return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        protected static AxWMPLib.AxWindowsMediaPlayer Player(Form form)
        {
            return Get<AxWMPLib.AxWindowsMediaPlayer>(form, "axWMusicPlayer");
        }

        protected static ToolStripItem Item(Form form, string field)
        {
            return Get<ToolStripItem>(form, field);
        }

        protected static void Call(Form form, string handler, EventArgs e)
        {
            MethodInfo method = form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            try
            {
                // Handlers take (sender, e); the form itself is passed as sender.
                method.Invoke(form, new object[] { form, e });
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the handler's own exception so a failing test reports it instead of the
                // reflection wrapper.
                throw ex.InnerException;
            }
        }

        private static T Handler<T>(Form form, string name) where T : class
        {
            // Binds the private method to this form instance, giving a delegate equal to the one
            // the form attached to its event.
            return Delegate.CreateDelegate(typeof(T), form, form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)) as T;
        }

        protected static void Keys(Form form, Keys keys)
        {
            Call(form, "MiniMusicPlayer_KeyDown", new KeyEventArgs(keys));
        }

        protected static MouseEventArgs Mouse(MouseButtons button, int x, int y)
        {
            // One click, no wheel delta; the point is in the receiving control's coordinates.
            return new MouseEventArgs(button, 1, x, y, 0);
        }

        /// <summary>
        /// Runs action; each dialog it opens is handed to answer, whose result closes it. Returns
        /// the text of every message box seen.
        /// </summary>
        protected static List<string> Dialogs(Func<Form, DialogResult> answer, Action action)
        {
            var seen = new List<string>();
            // A WinForms timer ticks only while a message loop runs, so answers happen inside the
            // modal loop that action's dialog opens; if action opens no dialog and pumps nothing,
            // it never ticks. The 300 ms interval lets each dialog appear before it is answered.
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                {
                    // The main form and hidden forms are never answered, so only dialogs opened by
                    // action are handled.
                    if (dialog is global::MiniMusicPlayer.MiniMusicPlayer || !dialog.Visible)
                        continue;
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    // Dialog types with a private msgbox_text field report that text; any other
                    // form reports its title, e.g. the help form gives its caption.
                    seen.Add(text != null ? (string)text.GetValue(dialog) : dialog.Text);
                    // Setting DialogResult on a modal form closes it and returns that value to
                    // whoever opened it.
                    dialog.DialogResult = answer(dialog);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing stops the timer so it cannot answer dialogs of a later test.
                timer.Dispose();
            }
            return seen;
        }

        protected static List<string> Answer(DialogResult result, Action action)
        {
            return Dialogs(dialog => result, action);
        }

        /// <summary>
        /// Types the given files into the open file dialog and presses its open button.
        /// </summary>
        protected static DialogResult ChooseFiles(Form dialog, params string[] paths)
        {
            // Writes into the second control whose type is exactly ComboBox (subclasses skipped);
            // each path is quoted and joined by a space, so paths a and b become "a" "b".
            dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = "\"" + string.Join("\" \"", paths) + "\"";
            dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            // This OK becomes the dialog's DialogResult through Dialogs, after the Open click has
            // already accepted the names.
            return DialogResult.OK;
        }

        /// <summary>
        /// Types text into the shutdown time box and presses Enter.
        /// </summary>
        protected static void Enter(Form form, string text)
        {
            Item(form, "关机时间toolStripTextBox").Text = text;
            // Calls the KeyPress handler with character 13, the Enter key, rather than sending a
            // real key.
            Call(form, "关机时间toolStripTextBox_KeyPress", new KeyPressEventArgs((char)System.Windows.Forms.Keys.Enter));
        }

        /// <summary>
        /// Waits until the shutdown stand-in has logged count calls and returns their arguments.
        /// </summary>
        protected string[] Shutdowns(int count)
        {
            string log = Path.Combine(Dir, "shutdown.log");
            // Waits up to Pump's limit; if the log still has too few lines the test sees the short
            // array, and if no file exists ReadAllLines throws FileNotFoundException.
            Pump(() => File.Exists(log) && File.ReadAllLines(log).Length >= count);
            return File.ReadAllLines(log);
        }

        protected static void Pump(Func<bool> until)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            // Polls every 20 ms for at most 10 s, pumping messages so form and stub timers keep
            // firing; on timeout it returns quietly and the caller's assertion reports the
            // failure.
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Writes a silent 8 kHz mono WAV file of the given length and returns its path.
        /// </summary>
        protected string Wav(string name, int seconds)
        {
            string path = Path.Combine(Dir, name);
            // 8-bit mono at 8000 samples per second is 8000 data bytes per second, so 2 s gives
            // 16000 bytes.
            int size = 8000 * seconds;
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                // RIFF size counts everything after this field: the 36 header bytes up to the data
                // plus the data, e.g. 16036 for 2 s.
                writer.Write(36 + size);
                writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                writer.Write(16);
                // Format 1 (PCM), one channel.
                writer.Write((short)1);
                writer.Write((short)1);
                // Sample rate 8000, byte rate 8000, block align 1 and 8 bits per sample, so the
                // duration read back is data size divided by 8000 seconds.
                writer.Write(8000);
                writer.Write(8000);
                writer.Write((short)1);
                writer.Write((short)8);
                writer.Write(Encoding.ASCII.GetBytes("data"));
                writer.Write(size);
                // The data bytes are all zero.
                writer.Write(new byte[size]);
            }
            return path;
        }

        /// <summary>
        /// Writes PlayerList.xml holding the given songs and like counts, in that order.
        /// </summary>
        protected static void Playlist(params object[] urlAndCount)
        {
            var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><MusicList>");
            // Arguments come in url, count pairs, so (a, 2, b, 5) writes two MusicProperty
            // elements; MusicName is the file name without extension, and an odd count of
            // arguments throws at urlAndCount[i + 1].
            for (int i = 0; i < urlAndCount.Length; i += 2)
                xml.AppendFormat("<MusicProperty MusicUrl=\"{0}\" MusicName=\"{1}\" LikeCount=\"{2}\" />", urlAndCount[i], Path.GetFileNameWithoutExtension((string)urlAndCount[i]), urlAndCount[i + 1]);
            File.WriteAllText(XmlFile, xml.Append("</MusicList>").ToString());
        }
    }
}
