/*
 * Drives a serial-attached device from a Windows Forms window: each button writes one text command
 * line and reads the device's reply lines. Most commands read lines until one reads "exit" or 100
 * lines have been read. The image upload sends a header, waits for a reply containing "start",
 * then writes the file in chunks and waits for an "ok" line after each. Every handler prepends the
 * command and its reply to the static log string, which a background thread copies into the log
 * box once a second. Connect must run first, since each command handler returns early while the
 * port object is null.
 */
using RJCP.IO.Ports;
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace DQR111
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Null until Connect succeeds, and again after Disconnect. Every command handler checks for
        /// null and reopens the port if it is closed, reusing the settings from Connect.
        /// </summary>
        public SerialPortStream comSerial;

        /// <summary>
        /// Text shown in the log box, newest entry first. Handlers insert at index 0, the command
        /// before its reply, so each reply ends up above its command. The upload and Clear Log
        /// empty it, and the log thread puts it on screen up to a second after a change.
        /// </summary>
        public static string log = "";

        /// <summary>
        /// Runs WriteLog from Load until FormClosing aborts it.
        /// </summary>
        Thread ShowLog;
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Offers file numbers 1 to 99 as text. The list is drop-down only and index 0
            // preselects "1", so the numeric parse in the file handlers succeeds for every choice.
            filenumbercmb.Items.Clear();
            for (int i = 1; i < 100; i++)
            {
                filenumbercmb.Items.Add(i.ToString());
            }
            filenumbercmb.SelectedIndex = 0;

            foreach (string port in SerialPort.GetPortNames())
            {
                comCmb.Items.Add(port);
            }

            // Selects only when at least one port exists, since SelectedIndex 0 on an empty list
            // throws.
            if (comCmb.Items.Count > 0)
            {
                comCmb.SelectedIndex = 0;
            }

            try
            {
                // The thread runs WriteLog for as long as the form lives.
                ShowLog = new Thread(new ThreadStart(WriteLog));
                ShowLog.Start();
            }
            catch (ThreadAbortException) { }
            catch { }
        }

        /// <summary>
        /// Copies the static log into the log box once a second. Invoke runs the assignment on the
        /// UI thread, because the box can't be touched from this one. Any error from Invoke, such
        /// as once the form's handle is gone, is swallowed and the loop keeps going until the
        /// thread is aborted.
        /// </summary>
        public void WriteLog()
        {
            try
            {
                while (true)
                {
                    Thread.Sleep(1000);
                    try
                    {
                        // The whole text is replaced each second, so anything typed into the box
                        // is overwritten.
                        logtxt.Invoke(new Action(() => logtxt.Text = log));
                    }
                    catch { }
                }
            }
            catch (ThreadAbortException) { }
            catch { }
        }

        /// <summary>
        /// Rebuilds the port list from scratch so removed ports drop out and new ones appear. The
        /// first port is selected again, which discards the previous choice.
        /// </summary>
        private void refreshPortBtn_Click(object sender, EventArgs e)
        {
            try
            {
                comCmb.Items.Clear();
                foreach (string port in SerialPort.GetPortNames())
                {
                    comCmb.Items.Add(port);
                }

                if (comCmb.Items.Count > 0)
                {
                    comCmb.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void connectBtn_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // Any earlier port is closed and disposed first so the same COM port can be
                    // opened again. Failures here are ignored so an old port can't block the new
                    // connection.
                    if (comSerial != null)
                    {
                        if (comSerial.IsOpen)
                        {
                            comSerial.Close();
                        }
                        comSerial.Dispose();
                    }
                }
                catch { }

                // Uses 8 data bits, no parity and one stop bit. A non-numeric baud text throws in
                // Convert.ToInt32 and ends in the message box below.
                comSerial = new SerialPortStream(comCmb.Text, Convert.ToInt32(baudrateTxt.Text), 8, RJCP.IO.Ports.Parity.None, RJCP.IO.Ports.StopBits.One);
                // RTS and DTR are left unasserted.
                comSerial.RtsEnable = false;
                comSerial.DtrEnable = false;
                // Each ReadLine below blocks the UI thread for up to 5000 ms while it waits for a
                // line. A read that times out throws, which ends most handlers in their catch, and
                // in the upload's acknowledgement wait moves on to the next chunk.
                comSerial.ReadTimeout = 5000;
                // Opening here means a wrong or busy port is reported at connect time, not at the
                // first command.
                comSerial.Open();
                MessageBox.Show("connected");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void disconnectBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (comSerial != null)
                {
                    if (comSerial.IsOpen)
                    {
                        comSerial.Close();
                    }
                    comSerial.Dispose();
                    // Null makes every command handler stop at its "please connect" check until
                    // Connect runs again. The message below also shows when no port was open.
                    comSerial = null;
                }
                MessageBox.Show("disconnected");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Asks the device for its free memory and shows the number it finds in the reply.
        /// </summary>
        private void showfreememorybtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (comSerial == null)
                {
                    MessageBox.Show("please connect serial port first");
                    return;
                }

                if (comSerial.IsOpen == false)
                {
                    comSerial.Open();
                }

                string data = "freeSize";

                comSerial.WriteLine(data);

                string resp = "";
                bool breaklive = true;
                int count = 0;
                // Reads up to 100 reply lines with a 100 ms pause after each, stopping after a
                // line that trims to "exit" in any letter case. The exit line itself is kept in
                // resp. A timed-out read throws to the outer catch, so nothing is logged or parsed
                // for that attempt.
                while (breaklive)
                {
                    if (count < 100)
                    {
                        string step1 = comSerial.ReadLine();

                        // Blank lines add nothing visible but still count toward the 100-line
                        // limit.
                        if (string.IsNullOrWhiteSpace(step1))
                        {
                            resp = resp + step1;
                        }
                        else
                        {
                            resp = resp + step1 + " ";

                            if (step1.ToLower().Trim() == "exit")
                            {
                                break;
                            }
                        }
                        Thread.Sleep(100);
                        count++;
                    }
                    else
                    {
                        break;
                    }
                }

                // The command goes in first and the reply on top of it, so in the newest-first log
                // the reply reads above its command.
                log = log.Insert(0, DateTime.Now.ToString() + " :- " + data + Environment.NewLine);
                log = log.Insert(0, DateTime.Now.ToString() + " :- " + resp + Environment.NewLine);


                #region check if free memory got

                string regex = @"(\d+) exit";

                // Each non-blank line was joined with a space after it, so a number and an "exit"
                // on the next line stay apart. Whitespace runs are collapsed to one space before
                // matching.
                resp = Regex.Replace(resp.Replace(Environment.NewLine, ""), @"\s+", " ");

                // Lowercasing lets "EXIT" match. Example: the lines "Free: 20480" and "EXIT" give
                // "free: 20480 exit ", and group 1 is "20480". A reply such as "20480 bytes" then
                // "exit" has no digits right before exit, so the match fails and the user is sent
                // to the log.
                Match match = Regex.Match(resp.ToLower(), regex);

                if (match.Success)
                {
                    string number = match.Groups[1].Value;
                    MessageBox.Show(number);
                }
                else
                {
                    MessageBox.Show("memory does not get please check log");
                }

                #endregion

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sends a timer value, in seconds going by the form's label, after checking that the text
        /// parses as an integer.
        /// </summary>
        private void sendtimebtn_Click(object sender, EventArgs e)
        {
            try
            {

                int timeNum = 0;

                if (int.TryParse(timetxt.Text, out timeNum))
                {
                    #region serial not found
                    if (comSerial == null)
                    {
                        MessageBox.Show("please connect serial port first");
                        return;
                    }
                    #endregion

                    #region serial port not open
                    if (comSerial.IsOpen == false)
                    {
                        comSerial.Open();
                    }
                    #endregion

                    #region send data

                    // The raw text is sent, not the parsed number: "010" goes out as
                    // "settimer**010".
                    string data = "settimer**" + timetxt.Text;

                    comSerial.WriteLine(data);

                    string resp = "";
                    bool breaklive = true;
                    int count = 0;
                    // Same reply loop as Memory Check, except that lines are joined with no
                    // separator, so "ok" then "exit" is logged as "okexit".
                    while (breaklive)
                    {
                        if (count < 100)
                        {
                            string step1 = comSerial.ReadLine();

                            if (string.IsNullOrWhiteSpace(step1))
                            {
                                resp = resp + step1;
                            }
                            else
                            {
                                resp = resp + step1;

                                if (step1.ToLower().Trim() == "exit")
                                {
                                    break;
                                }
                            }
                            Thread.Sleep(100);
                            count++;
                        }
                        else
                        {
                            break;
                        }
                    }

                    log = log.Insert(0, DateTime.Now.ToString() + " :- " + data + Environment.NewLine);
                    log = log.Insert(0, DateTime.Now.ToString() + " :- " + resp + Environment.NewLine);

                    // Reported as sent whatever the reply says; the reply only goes to the log.
                    MessageBox.Show("Command send successfully");

                    #endregion

                }
                else
                {
                    MessageBox.Show("Invalid time");
                    timetxt.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Uploads a picked image file to the device under the selected file number once the user
        /// confirms. The steps run in order: check the number and chunk size, pick and check the
        /// image, send a header command, then write raw chunks and wait for an "ok" line after
        /// each.
        /// </summary>
        private void sendbinbtn_Click(object sender, EventArgs e)
        {
            try
            {

                DialogResult mDialogResult = MessageBox.Show("It's take some time do you want to continue to proceed?",
                    "Info",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);

                if (mDialogResult == DialogResult.Yes)
                {
                    // Clears the log at the start so it holds only this upload, which adds two
                    // entries per chunk.
                    log = "";
                    logtxt.Text = "";

                    int fileNumber = 0;

                    if (int.TryParse(filenumbercmb.Text, out fileNumber))
                    {
                        int Chunknumber = 0;

                        // The chunk size must be a positive integer, since a chunk of zero would
                        // leave the chunk loop's offset stuck at 0.
                        if (int.TryParse(chunktxt.Text, out Chunknumber) && Chunknumber > 0)
                        {
                            #region serial not found
                            if (comSerial == null)
                            {
                                MessageBox.Show("please connect serial port first");
                                return;
                            }
                            #endregion

                            OpenFileDialog openFileDialog = new OpenFileDialog();
                            openFileDialog.Title = "Select an Image";
                            openFileDialog.Filter = "Image Files|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
                            openFileDialog.Multiselect = false;

                            if (openFileDialog.ShowDialog() == DialogResult.OK)
                            {
                                string filePath = openFileDialog.FileName;

                                #region check width and height of image

                                // The image is decoded only to read its size and is disposed at
                                // once. Width may be at most 320 and height at most 480.
                                using (var img = Image.FromFile(filePath))
                                {
                                    int width = img.Width;
                                    int height = img.Height;

                                    if (width > 320)
                                    {
                                        MessageBox.Show("image width is not allow more than 320 pixel");
                                        return;
                                    }
                                    if (height > 480)
                                    {
                                        MessageBox.Show("image height is not allow more than 480 pixel");
                                        return;
                                    }
                                }

                                #endregion

                                #region check image size

                                var fileinfo = new FileInfo(filePath);
                                // Integer division rounds down, so up to 82943 bytes pass: 82943 /
                                // 1024 = 80 is accepted, while 82944 / 1024 = 81 is refused.
                                long fileSizeKB = (fileinfo.Length / 1024);

                                if (fileSizeKB > 80)
                                {
                                    MessageBox.Show("more than 80KB not allow");
                                    return;
                                }

                                #endregion

                                // The file's bytes are sent exactly as stored, with no conversion,
                                // whatever format was picked.
                                byte[] fileData = File.ReadAllBytes(filePath);

                                #region serial port not open

                                if (comSerial.IsOpen == false)
                                {
                                    comSerial.Open();
                                }
                                #endregion

                                try
                                {
                                    // Discards input already waiting so an old line or a stray
                                    // "exit" isn't taken as the header's reply.
                                    comSerial.ReadExisting();
                                }
                                catch { }

                                #region send data

                                #region send first command to module

                                // Example: file 3, a 40000-byte file and chunk 1024 give
                                // "sending**3.jpeg**40000**1024". The name ends in ".jpeg" even
                                // for a PNG or BMP, and the chunk text is sent as typed.
                                string data = "sending**" + filenumbercmb.Text + ".jpeg" + "**" + fileData.Length + "**" + chunktxt.Text;

                                comSerial.WriteLine(data);

                                bool breaklive = true;
                                int count = 0;
                                string resp="";

                                while (breaklive)
                                {
                                    if (count < 100)
                                    {
                                        string step1 = comSerial.ReadLine();

                                        if (string.IsNullOrWhiteSpace(step1))
                                        {
                                            resp = resp + step1;
                                        }
                                        else
                                        {
                                            resp = resp + step1;

                                            if (step1.ToLower().Trim() == "exit")
                                            {
                                                break;
                                            }
                                        }
                                        Thread.Sleep(100);
                                        count++;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }

                                log = log.Insert(0, DateTime.Now.ToString() + " :- " + data + Environment.NewLine);
                                log = log.Insert(0, DateTime.Now.ToString() + " :- " + resp + Environment.NewLine);

                                #endregion

                                #region send data to module
                                
                                // Chunks are sent only when the header reply contains "start"
                                // (case-insensitive). Otherwise the user is told the upload did
                                // not start.
                                if (resp.ToLower().Contains("start"))
                                {
                                    // i is the chunk size and j the offset of the next chunk.
                                    // Example: 2500 bytes with chunk 1024 sends 1024 bytes at 0
                                    // and 1024 at 1024, then Math.Min gives 2500 - 2048 = 452 at
                                    // 2048. j then reaches 3072 and the loop ends.
                                    for (int i = Chunknumber, j = 0; j < fileData.Length; j += i)
                                    {
                                        int chunkSize = Math.Min(i, fileData.Length - j); // Ensure we don't exceed the array bounds
                                        byte[] chunk = new byte[chunkSize];
                                        Array.Copy(fileData, j, chunk, 0, chunkSize); // Copy data into chunk
                                        try
                                        {
                                            // Stale input is dropped before each chunk so an
                                            // earlier "ok" can't count as this chunk's
                                            // acknowledgement.
                                            comSerial.ReadExisting();
                                        }
                                        catch { }
                                        // Raw bytes only, with no line ending added.
                                        comSerial.Write(chunk, 0, chunk.Length);

                                        #region check ok for got data

                                        string readagain = "";

                                        // Waits, with no line limit, for a line that contains "ok"
                                        // anywhere in any case. Other lines are dropped and not
                                        // logged. Only a failing read, such as the 5 s timeout,
                                        // ends the wait without an "ok", and then the next chunk
                                        // is sent with nothing resent.
                                        while (true)
                                        {
                                            try
                                            {
                                                string step1 = comSerial.ReadLine();


                                                if (string.IsNullOrWhiteSpace(step1))
                                                {

                                                }
                                                else
                                                {
                                                    if (step1.Trim().ToLower().Contains("ok"))
                                                    {
                                                        readagain = readagain + " " + step1;
                                                        break;
                                                    }
                                                }

                                                Thread.Sleep(30);
                                            }
                                            catch
                                            {
                                                break;
                                            }
                                        }

                                        // Logs the chunk as space-separated decimal byte values,
                                        // for example "255 216 255". Above it goes the
                                        // acknowledgement line, or an empty entry when none
                                        // arrived.
                                        log = log.Insert(0, DateTime.Now.ToString() + " :- " + string.Join(" ", chunk) + Environment.NewLine);
                                        log = log.Insert(0, DateTime.Now.ToString() + " :- " + readagain + Environment.NewLine);

                                        #endregion
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("upload does not start please check log");
                                    return;
                                }
                                #endregion

                                // Shown once all chunks are written, whether or not each one got
                                // an "ok".
                                MessageBox.Show("Command send successfully");

                                #endregion

                            }
                        }
                        else
                        {
                            MessageBox.Show("Invalid set chunk");
                            chunktxt.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Invalid file number");
                        filenumbercmb.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("Operation cancel");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sends "clear**N.jpeg" for the selected file number and logs the reply. The number is
        /// parsed only as a check; the combo text itself is what gets sent.
        /// </summary>
        private void clearfilebtn_Click(object sender, EventArgs e)
        {
            int fileNumber = 0;

            if (int.TryParse(filenumbercmb.Text, out fileNumber))
            {

                try
                {
                    #region serial not found
                    if (comSerial == null)
                    {
                        MessageBox.Show("please connect serial port first");
                        return;
                    }
                    #endregion

                    #region serial port not open
                    if (comSerial.IsOpen == false)
                    {
                        comSerial.Open();
                    }
                    #endregion

                    #region send data

                    string data = "clear**" + filenumbercmb.Text + ".jpeg";

                    comSerial.WriteLine(data);

                    string resp = "";
                    bool breaklive = true;
                    int count = 0;
                    // Same reply loop as Send Time, with lines joined without separators and a
                    // limit of 100 lines.
                    while (breaklive)
                    {
                        if (count < 100)
                        {
                            string step1 = comSerial.ReadLine();

                            if (string.IsNullOrWhiteSpace(step1))
                            {
                                resp = resp + step1;
                            }
                            else
                            {
                                resp = resp + step1;

                                if (step1.ToLower().Trim() == "exit")
                                {
                                    break;
                                }
                            }
                            Thread.Sleep(100);
                            count++;
                        }
                        else
                        {
                            break;
                        }
                    }

                    log = log.Insert(0, DateTime.Now.ToString() + " :- " + data + Environment.NewLine);
                    log = log.Insert(0, DateTime.Now.ToString() + " :- " + resp + Environment.NewLine);

                    MessageBox.Show("Command send successfully");

                    #endregion
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                MessageBox.Show("Invalid file number");
                filenumbercmb.Focus();
            }
        }

        /// <summary>
        /// Same flow as Clear File with a different verb: file 7 sends "delete**7.jpeg".
        /// </summary>
        private void deletefilebtn_Click(object sender, EventArgs e)
        {
            int fileNumber = 0;

            if (int.TryParse(filenumbercmb.Text, out fileNumber))
            {

                try
                {
                    #region serial not found
                    if (comSerial == null)
                    {
                        MessageBox.Show("please connect serial port first");
                        return;
                    }
                    #endregion

                    #region serial port not open
                    if (comSerial.IsOpen == false)
                    {
                        comSerial.Open();
                    }
                    #endregion

                    #region send data

                    string data = "delete**" + filenumbercmb.Text + ".jpeg";

                    comSerial.WriteLine(data);

                    string resp = "";
                    bool breaklive = true;
                    int count = 0;
                    while (breaklive)
                    {
                        if (count < 100)
                        {
                            string step1 = comSerial.ReadLine();

                            if (string.IsNullOrWhiteSpace(step1))
                            {
                                resp = resp + step1;
                            }
                            else
                            {
                                resp = resp + step1;

                                if (step1.ToLower().Trim() == "exit")
                                {
                                    break;
                                }
                            }
                            Thread.Sleep(100);
                            count++;
                        }
                        else
                        {
                            break;
                        }
                    }

                    log = log.Insert(0, DateTime.Now.ToString() + " :- " + data + Environment.NewLine);
                    log = log.Insert(0, DateTime.Now.ToString() + " :- " + resp + Environment.NewLine);

                    MessageBox.Show("Command send successfully");

                    #endregion
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                MessageBox.Show("Invalid file number");
                filenumbercmb.Focus();
            }
        }

        /// <summary>
        /// Requests file information and puts the reply only in the log, with no message box on
        /// success.
        /// </summary>
        private void fileinfobtn_Click(object sender, EventArgs e)
        {
            try
            {
                #region serial not found
                if (comSerial == null)
                {
                    MessageBox.Show("please connect serial port first");
                    return;
                }
                #endregion

                #region serial port not open
                if (comSerial.IsOpen == false)
                {
                    comSerial.Open();
                }
                #endregion

                #region send data

                string data = "fileinfo";

                comSerial.WriteLine(data);

                // Reads exactly one reply line. Any further lines stay buffered until the next
                // upload discards them, or a later command reads them as its own reply.
                string resp = comSerial.ReadLine();


                log = log.Insert(0, DateTime.Now.ToString() + " :- " + data + Environment.NewLine);
                log = log.Insert(0, DateTime.Now.ToString() + " :- " + resp + Environment.NewLine);

                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The log thread is a foreground thread, which Thread is by default, and its loop never
        /// ends by itself. It is aborted here so the process can exit, and any error from doing so
        /// is swallowed.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (ShowLog != null)
                {
                    if (ShowLog.IsAlive)
                    {
                        ShowLog.Abort();
                    }
                }
            }
            catch (ThreadAbortException) { }
            catch { }
        }

        /// <summary>
        /// Both are cleared, because clearing only the box would let the log thread bring the old
        /// text back within a second.
        /// </summary>
        private void clearlogbtn_Click(object sender, EventArgs e)
        {
            log = "";
            logtxt.Text = "";
        }

        /// <summary>
        /// Sends "startrotation" and reads one reply line. The success box is shown whatever that
        /// line says.
        /// </summary>
        private void startrotationbtn_Click(object sender, EventArgs e)
        {
            try
            {
                #region serial not found
                if (comSerial == null)
                {
                    MessageBox.Show("please connect serial port first");
                    return;
                }
                #endregion

                #region serial port not open
                if (comSerial.IsOpen == false)
                {
                    comSerial.Open();
                }
                #endregion

                #region send data

                string data = "startrotation";

                comSerial.WriteLine(data);

                string resp = comSerial.ReadLine();


                log = log.Insert(0, DateTime.Now.ToString() + " :- " + data + Environment.NewLine);
                log = log.Insert(0, DateTime.Now.ToString() + " :- " + resp + Environment.NewLine);

                MessageBox.Show("Command send successfully");

                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same as Start Ad but sends "stoprotation", with the same single-line read.
        /// </summary>
        private void stoprotationbtn_Click(object sender, EventArgs e)
        {
            try
            {
                #region serial not found
                if (comSerial == null)
                {
                    MessageBox.Show("please connect serial port first");
                    return;
                }
                #endregion

                #region serial port not open
                if (comSerial.IsOpen == false)
                {
                    comSerial.Open();
                }
                #endregion

                #region send data

                string data = "stoprotation";

                comSerial.WriteLine(data);

                string resp = comSerial.ReadLine();


                log = log.Insert(0, DateTime.Now.ToString() + " :- " + data + Environment.NewLine);
                log = log.Insert(0, DateTime.Now.ToString() + " :- " + resp + Environment.NewLine);

                MessageBox.Show("Command send successfully");

                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
