/*
 * Each test runs one job of the Home form through its buttons, while the test thread plays the
 * module on the device end of the port. Harness.Exchange reads the single command line the form
 * sends and answers it; Module runs longer scripts, such as the upload. Tests check the exact
 * command text, then the last message box or the log.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DQR111.Tests
{
    /// <summary>One test a job of the Home window, through its buttons, with the test as the module.</summary>
    [Collection("Form1")]
    public class Form1Tests
    {
        /// <summary>
        /// Writes an image of the given size and format to a new temp file and returns its path;
        /// the caller deletes it. The extension is the format name in lower case, such as ".jpeg"
        /// or ".bmp". One pixel per column is coloured so the file is not blank, and x % height
        /// keeps the row in range when the image is wider than it is tall (321 by 10: x = 15 gives
        /// row 5).
        /// </summary>
        internal static string Image(int width, int height, ImageFormat format)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "." + format.ToString().ToLower());
            using (var bitmap = new Bitmap(width, height))
            {
                for (int x = 0; x < width; x++)
                    bitmap.SetPixel(x, x % height, Color.FromArgb(x % 256, 80, 160));
                bitmap.Save(path, format);
            }
            return path;
        }

        [Fact]
        public void StartLoadsFileNumbers1To99WithTheFirstSelected()
        {
            using (var home = new Harness())
            {
                var numbers = home.Get<ComboBox>("filenumbercmb");
                // The box must hold the strings "1" to "99" in order, and nothing else.
                Assert.Equal(Enumerable.Range(1, 99).Select(n => n.ToString()), numbers.Items.Cast<string>());
                Assert.Equal("1", numbers.Text);
            }
        }

        /// <summary>
        /// A disconnect must bring back the connection check, and a second connect must work again.
        /// </summary>
        [Fact]
        public void ConnectAndDisconnectThenACommandAsksForAConnection()
        {
            using (var home = new Harness())
            {
                home.Connect();
                home.Click("disconnectBtn");
                Assert.Equal("disconnected", home.Boxes.Last());
                home.Click("sendtimebtn");
                Assert.Equal("please connect serial port first", home.Boxes.Last());

                home.Connect();
                home.Get<TextBox>("timetxt").Text = "7";
                string command = home.Exchange("sendtimebtn", "exit\r\n");
                // The command joins its name and the number with "**"; a lone "exit" reply is
                // enough for success.
                Assert.Equal("settimer**7", command);
                Assert.Equal("Command send successfully", home.Boxes.Last());
            }
        }

        [Fact]
        public void MemoryCheckShowsTheFreeBytes()
        {
            using (var home = new Harness())
            {
                home.Connect();
                // The first reply has a "free " prefix and "\r\n" endings, while the second is a
                // bare number with "\n" only. Both must show "20480".
                string command = home.Exchange("showfreememorybtn", "free 20480\r\nexit\r\n");
                Assert.Equal("freeSize", command);
                Assert.Equal("20480", home.Boxes.Last());

                home.Exchange("showfreememorybtn", "20480\nexit\n");
                Assert.Equal("20480", home.Boxes.Last());
            }
        }

        [Fact]
        public void UploadSendsTheHeaderThenTheFileInChunks()
        {
            using (var home = new Harness())
            {
                home.Connect();
                home.Picked = Image(200, 150, ImageFormat.Jpeg);
                byte[] file = File.ReadAllBytes(home.Picked);
                home.Get<ComboBox>("filenumbercmb").Text = "3";
                home.Get<TextBox>("chunktxt").Text = "500";

                // The script reads the header, answers "start", and then takes the file in slices
                // of min(500, remaining) bytes. A 1234-byte file would come as 500, 500 and 234.
                // Checking `Unread` before each "ok" proves that the form waits for that "ok"
                // before it writes the next chunk.
                var got = home.Module(() =>
                {
                    string header = home.ReadLine();
                    home.Send("start\r\nexit\r\n");
                    var body = new System.Collections.Generic.List<byte>();
                    while (body.Count < file.Length)
                    {
                        body.AddRange(home.Read(Math.Min(500, file.Length - body.Count)));
                        Assert.Equal(0, home.Unread);
                        home.Send("ok\r\n");
                    }
                    return Tuple.Create(header, body.ToArray());
                }, "sendbinbtn");

                Assert.Equal("sending**3.jpeg**" + file.Length + "**500", got.Item1);
                Assert.Equal(file, got.Item2);
                // Skip(1) drops the "connected" box from Connect.
                Assert.Equal(new[] { "It's take some time do you want to continue to proceed?", "Command send successfully" }, home.Boxes.Skip(1));
                File.Delete(home.Picked);
            }
        }

        [Theory]
        [InlineData("clearfilebtn", "clear**5.jpeg")]
        [InlineData("deletefilebtn", "delete**5.jpeg")]
        public void ClearAndDeleteNameTheSelectedFile(string button, string expected)
        {
            using (var home = new Harness())
            {
                home.Connect();
                home.Get<ComboBox>("filenumbercmb").Text = "5";
                // The name is the selected number with ".jpeg", so "5" gives "5.jpeg".
                string command = home.Exchange(button, "done\r\nexit\r\n");
                Assert.Equal(expected, command);
                Assert.Equal("Command send successfully", home.Boxes.Last());
            }
        }

        [Theory]
        [InlineData("fileinfobtn", "fileinfo")]
        [InlineData("startrotationbtn", "startrotation")]
        [InlineData("stoprotationbtn", "stoprotation")]
        public void OneLineCommandsLogTheirReply(string button, string expected)
        {
            using (var home = new Harness())
            {
                home.Connect();
                // These commands get a single reply line with no "exit", and the reply must end up
                // in the static log.
                string command = home.Exchange(button, "reply to " + expected + "\r\n");
                Assert.Equal(expected, command);
                Assert.Contains("reply to " + expected, Form1.log);
            }
        }

        [Fact]
        public void TheLogShowsTheReplyAboveItsCommandAndClearLogEmptiesIt()
        {
            using (var home = new Harness())
            {
                home.Connect();
                home.Exchange("startrotationbtn", "rotation started\r\n");
                var log = home.Get<TextBox>("logtxt");
                // The text box is filled after the click returns, so the test pumps messages until
                // the text appears.
                Assert.True(Harness.WaitFor(() => log.Text != "", 2500));
                string[] lines = log.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                // The newest entry is on top, so the reply comes before the command that caused
                // it; each entry ends in " :- " and the text.
                Assert.EndsWith(" :- rotation started", lines[0].TrimEnd());
                Assert.EndsWith(" :- startrotation", lines[1]);

                home.Click("clearlogbtn");
                Assert.Equal("", log.Text);
                // Pumping for 1.5 s checks that nothing fills the box again after it was cleared.
                Harness.WaitFor(() => false, 1500);
                Assert.Equal("", log.Text);
            }
        }
    }
}
