/*
 * Each test drives the Home form (Form1) into one of its refusal or failure paths and checks the
 * text of the last message box it showed. Most tests first connect through a Harness and then set
 * a single control before the click. Where a test checks `Unread` against 0, this proves that the
 * form wrote nothing to the module's end of the port.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DQR111.Tests
{
    /// <summary>The error paths that the jobs rest on.</summary>
    [Collection("Form1")]
    public class Form1ErrorTests
    {
        /// <summary>
        /// A new Harness has no port open, so every command button is expected to stop at the
        /// connection check and show this message.
        /// </summary>
        [Theory]
        [InlineData("showfreememorybtn")]
        [InlineData("sendtimebtn")]
        [InlineData("sendbinbtn")]
        [InlineData("clearfilebtn")]
        [InlineData("deletefilebtn")]
        [InlineData("fileinfobtn")]
        [InlineData("startrotationbtn")]
        [InlineData("stoprotationbtn")]
        public void ACommandBeforeConnectAsksForTheConnection(string button)
        {
            using (var home = new Harness())
            {
                home.Click(button);
                Assert.Equal("please connect serial port first", home.Boxes.Last());
            }
        }

        [Fact]
        public void ATimeThatIsNotANumberIsRefused()
        {
            using (var home = new Harness())
            {
                home.Connect();
                // "ten" cannot be parsed as a number, so no `settimer` line may reach the module.
                home.Get<TextBox>("timetxt").Text = "ten";
                home.Click("sendtimebtn");
                Assert.Equal("Invalid time", home.Boxes.Last());
                Assert.Equal(0, home.Unread);
            }
        }

        /// <summary>
        /// "0" is a number that is not positive, while "big" is not a number at all; both must give
        /// the same message.
        /// </summary>
        [Theory]
        [InlineData("0")]
        [InlineData("big")]
        public void AChunkThatIsNotAPositiveNumberIsRefused(string chunk)
        {
            using (var home = new Harness())
            {
                home.Connect();
                home.Get<TextBox>("chunktxt").Text = chunk;
                home.Click("sendbinbtn");
                Assert.Equal("Invalid set chunk", home.Boxes.Last());
                Assert.Equal(0, home.Unread);
            }
        }

        /// <summary>
        /// 321 is one pixel over the width limit and 481 is one over the height limit. A 200 by 200
        /// BMP passes both sizes but has no compression, so at 3 or more bytes a pixel it is at
        /// least 120000 bytes, over 80KB.
        /// </summary>
        [Theory]
        [InlineData(321, 10, "image width is not allow more than 320 pixel")]
        [InlineData(10, 481, "image height is not allow more than 480 pixel")]
        [InlineData(200, 200, "more than 80KB not allow")]
        public void AnImageTooLargeIsRefusedAndNothingSent(int width, int height, string message)
        {
            using (var home = new Harness())
            {
                home.Connect();
                home.Picked = Form1Tests.Image(width, height, ImageFormat.Bmp);
                home.Click("sendbinbtn");
                Assert.Equal(message, home.Boxes.Last());
                Assert.Equal(0, home.Unread);
                // Image leaves its file in the temp folder, so the test removes it.
                File.Delete(home.Picked);
            }
        }

        [Fact]
        public void NoToTheUploadQuestionCancels()
        {
            using (var home = new Harness())
            {
                home.Connect();
                // The harness gives this answer to the Yes/No question that comes before an
                // upload.
                home.Answer = DialogResult.No;
                home.Click("sendbinbtn");
                Assert.Equal("Operation cancel", home.Boxes.Last());
                Assert.Equal(0, home.Unread);
            }
        }

        [Fact]
        public void AHeaderReplyWithoutStartSendsNoChunk()
        {
            using (var home = new Harness())
            {
                home.Connect();
                // The file number box still holds its first entry "1", so the header names
                // "1.jpeg" even though the image is a PNG.
                home.Picked = Form1Tests.Image(20, 20, ImageFormat.Png);
                string header = home.Exchange("sendbinbtn", "busy\r\nexit\r\n");
                Assert.StartsWith("sending**1.jpeg**", header);
                // The module answered "busy" instead of "start", so no chunk bytes may follow the
                // header.
                Assert.Equal(0, home.Unread);
                Assert.Equal("upload does not start please check log", home.Boxes.Last());
                File.Delete(home.Picked);
            }
        }

        [Fact]
        public void AMemoryReplyWithoutANumberSaysSo()
        {
            using (var home = new Harness())
            {
                home.Connect();
                // "free unknown" has the expected prefix but no number after it.
                home.Exchange("showfreememorybtn", "free unknown\r\nexit\r\n");
                Assert.Equal("memory does not get please check log", home.Boxes.Last());
            }
        }

        [Fact]
        public void ABaudRateThatIsNotANumberShowsTheConversionErrorAndOpensNoPort()
        {
            using (var home = new Harness())
            {
                // A valid port is set so that only the baud rate can fail.
                home.Get<ComboBox>("comCmb").Text = home.AppPort;
                home.Get<TextBox>("baudrateTxt").Text = "abc";
                home.Click("connectBtn");
                // The expected text comes from the same conversion, so the test does not depend on
                // the wording of the runtime's message.
                Assert.Equal(Assert.Throws<FormatException>(() => Convert.ToInt32("abc")).Message, home.Boxes.Last());
                Assert.Null(home.Form.comSerial);
            }
        }
    }
}
