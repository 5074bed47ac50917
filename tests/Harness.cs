/*
 * Starts socat to join two pseudo-terminals in a private temp folder: the form opens the "app"
 * end, and the harness holds the "device" end. A background thread collects every byte the form
 * writes into `received`. ReadLine and Read consume those bytes from `position` under a lock,
 * waiting with Monitor until ReadDevice pulses. A WinForms timer answers message boxes and the
 * open-file dialog, so tests must set `Answer` and `Picked` before the click that shows them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DQR111.Tests
{
    /// <summary>
    /// Shows a Form1 as Program starts it, joined by a socat port pair to the test, which plays the
    /// display module on the far end. A timer answers the form's message boxes and file dialog.
    /// </summary>
    public sealed class Harness : IDisposable
    {
        public readonly Form1 Form;
        /// <summary>
        /// The text of every message box, in the order they were shown.
        /// </summary>
        public readonly List<string> Boxes = new List<string>();
        public readonly string AppPort;
        /// <summary>The answer to a Yes/No box; the path that the open-file dialog picks.</summary>
        public DialogResult Answer = DialogResult.Yes;
        public string Picked;

        /// <summary>
        /// Each harness gets its own folder, so the port links of separate tests cannot clash.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "dqr111-" + Guid.NewGuid().ToString("N"));
        readonly Process socat;
        // Apart, since a FileStream's one buffer is not shared safely by a reading and a writing thread.
        readonly FileStream device, deviceInput;
        /// <summary>
        /// `received` only grows; `position` marks its first byte not yet consumed.
        /// </summary>
        readonly List<byte> received = new List<byte>();
        /// <summary>
        /// A forms timer ticks on the UI thread, so it still fires inside the modal loop that a box
        /// or dialog runs during a click.
        /// </summary>
        readonly System.Windows.Forms.Timer modals = new System.Windows.Forms.Timer { Interval = 50 };
        int position;

        public Harness()
        {
            Directory.CreateDirectory(folder);
            AppPort = Path.Combine(folder, "app");
            string devicePort = Path.Combine(folder, "device");
            // `raw,echo=0` passes bytes unchanged and stops the form from reading back its own
            // writes; `link=` creates the two fixed paths.
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + AppPort + " pty,raw,echo=0,link=" + devicePort) { UseShellExecute = false });
            WaitFor(() => File.Exists(AppPort) && File.Exists(devicePort), 5000);
            // A buffer size of 1 turns off FileStream buffering, so each write goes straight to
            // the pty.
            device = new FileStream(devicePort, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            deviceInput = new FileStream(devicePort, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            // A background thread does not keep the test process alive after the run.
            new Thread(ReadDevice) { IsBackground = true }.Start();
            modals.Tick += AnswerModals;
            modals.Start();
            // The timer is already running, so even a box shown during start-up is answered.
            Form = new Form1();
            Form.Show();
        }

        public T Get<T>(string name) where T : Control
        {
            // Looks only among the form's direct child controls, by Name.
            return (T)Form.Controls[name];
        }

        public void Click(string button)
        {
            // The click handler runs to its end on this thread, and any modal box it shows pumps
            // messages so the timer can answer it.
            Get<Button>(button).PerformClick();
        }

        public void Connect()
        {
            Get<ComboBox>("comCmb").Text = AppPort;
            Click("connectBtn");
            Xunit.Assert.Equal("connected", Boxes.Last());
        }

        /// <summary>Plays the module on another thread while the form's handler runs on this one.</summary>
        public T Module<T>(Func<T> play, string button)
        {
            // The module script starts before the click, so it is already waiting when the form
            // writes. task.Result then waits for the script and raises any failure in it as an
            // AggregateException.
            var task = System.Threading.Tasks.Task.Run(play);
            Click(button);
            return task.Result;
        }

        /// <summary>Presses the button, answers the command line it sends with reply, and returns that line.</summary>
        public string Exchange(string button, string reply)
        {
            return Module(() => { string line = ReadLine(); Send(reply); return line; }, button);
        }

        public string ReadLine()
        {
            lock (received)
            {
                int newline;
                // Wait gives up the lock until ReadDevice pulses, and fails after 10 s with no new
                // data.
                while ((newline = received.IndexOf((byte)'\n', position)) < 0)
                {
                    if (!Monitor.Wait(received, 10000)) throw new TimeoutException("the form sent no line");
                }
                // The line leaves out the "\n" but keeps any "\r".
                string line = Encoding.UTF8.GetString(received.ToArray(), position, newline - position);
                position = newline + 1;
                return line;
            }
        }

        public byte[] Read(int count)
        {
            lock (received)
            {
                while (received.Count - position < count)
                {
                    if (!Monitor.Wait(received, 10000)) throw new TimeoutException("the form sent too few bytes");
                }
                byte[] data = received.GetRange(position, count).ToArray();
                position += count;
                return data;
            }
        }

        /// <summary>Bytes that arrived and were not read by ReadLine or Read.</summary>
        public int Unread
        {
            get { lock (received) return received.Count - position; }
        }

        public void Send(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            // Bytes written to the device end arrive on the form's port.
            device.Write(data, 0, data.Length);
            device.Flush();
        }

        /// <summary>Pumps the form's messages until the condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.ElapsedMilliseconds > milliseconds) return false;
                // DoEvents lets the form's timers and handlers run while this thread waits.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        void ReadDevice()
        {
            byte[] buffer = new byte[4096];
            try
            {
                int count;
                // Read blocks until data comes. When socat is killed or the stream is disposed,
                // the loop ends or the caught exceptions end it quietly.
                while ((count = deviceInput.Read(buffer, 0, buffer.Length)) > 0)
                {
                    lock (received)
                    {
                        received.AddRange(buffer.Take(count));
                        // Wakes every ReadLine or Read that is waiting for more bytes.
                        Monitor.PulseAll(received);
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        void AnswerModals(object sender, EventArgs e)
        {
            // Works on a copy, because answering a form can close it and change the list of open
            // forms.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
            {
                // A form already given a result is skipped, so the next tick does not answer it
                // twice.
                if (!open.Visible || open.DialogResult != DialogResult.None) continue;
                // Forms are matched by their type name and read through private fields.
                if (open.GetType().Name == "MessageBoxForm")
                {
                    Boxes.Add((string)Field(open, "msgbox_text"));
                    // Setting DialogResult closes the modal box and becomes the result its caller
                    // gets back; every box gets `Answer`, including boxes that only have OK.
                    open.DialogResult = Answer;
                }
                else if (open.GetType().Name == "DialogForm")
                {
                    // Through its `owner` field the dialog form leads to the file dialog, which is
                    // then filled with `Picked` and confirmed.
                    object dialog = Field(open, "owner");
                    ((ComboBox)Field(dialog, "fileNameComboBox")).Text = Picked;
                    ((Button)Field(dialog, "openSaveButton")).PerformClick();
                }
            }
        }

        static object Field(object target, string name)
        {
            // Walks up the base types, because a non-public GetField does not return private
            // fields declared in a base class.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (field != null) return field.GetValue(target);
            }
            throw new MissingFieldException(name);
        }

        public void Dispose()
        {
            // The timer stops first so that it does not touch closed forms.
            modals.Stop();
            Form.Close();
            Form.Dispose();
            // `log` is static, so it is reset for the next test; the shared "Form1" collection
            // keeps these tests from running at the same time.
            Form1.log = "";
            // Killing socat ends ReadDevice and removes the pty links before the folder is
            // deleted.
            socat.Kill();
            socat.WaitForExit();
            device.Dispose();
            deviceInput.Dispose();
            Directory.Delete(folder, true);
        }
    }
}
