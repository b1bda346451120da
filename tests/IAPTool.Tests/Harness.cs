using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IAPTool.Tests
{
    [CollectionDefinition("Device")]
    public class DeviceCollection : ICollectionFixture<Device>
    {
    }

    /// <summary>
    /// The receiver stand-in on the device end of a socat pty pair whose other end is /dev/ttyUSB9,
    /// stopped with socat when the tests end.
    /// </summary>
    public sealed class Device : IDisposable
    {
        public const string Port = "/dev/ttyUSB9";
        public static readonly string End = Path.Combine(Path.GetTempPath(), "iaptool-device");
        public static readonly string Dir = Path.Combine(Root(), "stubs/Receiver/bin/Debug/net48");
        static Process socat;
        static Process receiver;

        static string Root()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }

        public static void Start()
        {
            if (socat == null)
            {
                File.Delete(Path.Combine(Dir, "registers.bin"));
                socat = Process.Start("socat", "pty,link=" + Port + ",raw,echo=0 pty,link=" + End + ",raw,echo=0");
                App.WaitFor(() => File.Exists(End) && File.Exists(Port));
            }
            if (receiver == null)
            {
                var info = new ProcessStartInfo("mono", Path.Combine(Dir, "Receiver.exe") + " " + End);
                info.UseShellExecute = false;
                info.RedirectStandardOutput = true;
                receiver = Process.Start(info);
                Assert.Equal("ready", receiver.StandardOutput.ReadLine());
            }
        }

        public void Dispose()
        {
            Stop();
            socat.Kill();
            socat = null;
        }

        public static void Stop()
        {
            if (receiver != null)
            {
                receiver.Kill();
                receiver.WaitForExit();
                receiver = null;
            }
        }
    }

    /// <summary>
    /// One Form1, shown, with its port open on the stand-in unless told otherwise. Its private
    /// controls and handlers are reached by name.
    /// </summary>
    public sealed class App : IDisposable
    {
        public readonly Form1 Form;

        public App(bool open = true)
        {
            Device.Start();
            Form = new Form1();
            Form.Show();
            Get<ComboBox>("cbxSerialPort").SelectedItem = Device.Port;
            if (open)
            {
                Click("buttonSerialControl");
                Assert.True(WaitFor(() => Get<bool>("tabControlSync")));
            }
        }

        public T Get<T>(string name)
        {
            return (T)Field(Form, name);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
        }

        /// <summary>
        /// Raises the Click handler that the designer wired to this button: its own, or the one named.
        /// </summary>
        public void Click(string button, string handler = null)
        {
            Call(handler ?? button + "_Click", Get<Control>(button), EventArgs.Empty);
        }

        /// <summary>
        /// Presses Enter in a text box: sets its text and calls its KeyPress handler.
        /// </summary>
        public void Enter(string textBox, string text)
        {
            Get<TextBox>(textBox).Text = text;
            Call(textBox + "_KeyPress", Get<TextBox>(textBox), new KeyPressEventArgs('\r'));
        }

        /// <summary>
        /// Selects a tab as a click would, which also syncs the receiver's channel.
        /// </summary>
        public void Tab(int index)
        {
            Get<TabControl>("tabControl1").SelectedIndex = index;
            Assert.True(WaitFor(() => Get<bool>("tabControlSync")));
        }

        /// <summary>
        /// Reads registers from the receiver into the form's table, through Form1's own RLink read.
        /// </summary>
        public ushort[] Registers(ushort address, int number)
        {
            Assert.True((bool)Call("RLinkRegistersRead", address, number));
            return Get<RegistersX.Registers>("reg").regTable.Skip(address).Take(number).ToArray();
        }

        /// <summary>
        /// Runs the message loop, as the program would, until the condition holds or time is up.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return condition();
        }

        /// <summary>
        /// Runs the action and answers the dialogs it opens: each message box with `answer`, each
        /// file dialog with `file`. Returns the texts of the message boxes.
        /// </summary>
        public static List<string> Dialogs(Action action, string file = null, DialogResult answer = DialogResult.OK)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (Field(form, "msgbox_text") is string text)
                    {
                        texts.Add(text);
                        form.DialogResult = answer;
                    }
                    if (Field(form, "owner") is FileDialog dialog)
                    {
                        ((ComboBox)Field(dialog, "fileNameComboBox")).Text = file;
                        ((Button)Field(dialog, "openSaveButton")).PerformClick();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        static object Field(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return field.GetValue(target);
                }
            }
            return null;
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }
}
