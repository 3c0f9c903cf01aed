// One test for each job of SScom, then its error paths. Each test works in a new
// empty folder, shows a new main window on the test board's /dev/ttyACM0 and drives its controls;
// the far end of the board, /dev/ttyACM1, shows what was sent and sends what is received.
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace sscom.tests
{
    [TestFixture]
    public class SScomTests
    {
        /// <summary>
        /// Board is the port the main window opens by default; Far is the other end of the test
        /// board, where tests read what the window sent and write what it should receive.
        /// </summary>
        const string Board = "/dev/ttyACM0", Far = "/dev/ttyACM1";
        /// <summary>
        /// Set by Show or by the start test, and reset to null in TearDown so the next test starts
        /// with no window.
        /// </summary>
        main form;
        SerialPort far;
        /// <summary>
        /// Holds the working directory from before SetUp so TearDown can step out of the temporary
        /// folder before deleting it.
        /// </summary>
        string home;

        [SetUp]
        public void SetUp()
        {
            home = Environment.CurrentDirectory;
            // Each test runs in a new empty folder, named with a fresh Guid, so the ini file the
            // window reads and writes starts absent and never leaks between tests.
            Environment.CurrentDirectory = Directory.CreateDirectory(
                Path.Combine(Path.GetTempPath(), "sscom-test-" + Guid.NewGuid())).FullName;
            // A blocking read on the far end gives up after 2 seconds instead of hanging the test.
            far = new SerialPort(Far, 9600) { ReadTimeout = 2000 };
            far.Open();
            // Drops bytes left over from an earlier test, so ReadFar sees only what this test
            // sends.
            far.DiscardInBuffer();
        }

        [TearDown]
        public void TearDown()
        {
            if (form != null && !form.IsDisposed)
            {
                // Unchecking comm on closes the window's port, as the comm on test shows, so the
                // port is released before the window is disposed and the next test opens it.
                Get<CheckBox>("chkBox_commOn").Checked = false;
                form.Dispose();
            }
            form = null;
            far.Close();
            // The folder is read before switching back, because afterwards the current directory
            // is home.
            string folder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = home;
            Directory.Delete(folder, true);
        }

        void Show()
        {
            form = new main();
            form.Show();
            // Lets queued window messages run before the test touches the controls.
            Application.DoEvents();
        }

        T Get<T>(string field)
        {
            // Reads a private field of main by name; a wrong name makes GetField return null and
            // this throws, and a wrong T throws on the cast.
            return (T)typeof(main).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        void Wait(int milliseconds)
        {
            // Pumps messages every 5 ms instead of sleeping, so work that other threads or timers
            // queue on the window runs; Wait(300) gives about 60 rounds.
            for (DateTime end = DateTime.Now.AddMilliseconds(milliseconds); DateTime.Now < end; Thread.Sleep(5))
                Application.DoEvents();
        }

        // The far end sends the bytes; once they wait at the form's port, its DataReceived event is
        // raised on another thread, as .NET's serial event thread would.
        void Receive(params byte[] bytes)
        {
            SerialPort port = Get<SerialPort>("myserial");
            far.Write(bytes, 0, bytes.Length);
            // Polls at most 200 times at 5 ms, about one second, for all bytes to arrive; if they
            // don't, the event is raised anyway with what is waiting.
            for (int i = 0; port.BytesToRead < bytes.Length && i < 200; i++)
                Thread.Sleep(5);
            // OnDataReceived and the SerialData constructor of the event args are not public, so
            // both are reached by reflection, with Chars as the event type.
            MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance,
                null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
            object chars = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
                BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null);
            // The event is raised on a new thread and joined, so the handler runs off the window's
            // thread and Receive returns only after it does; anything it queues on the window runs
            // in a later Wait.
            var events = new Thread(() => raise.Invoke(port, new[] { chars }));
            events.Start();
            events.Join();
        }

        void SendRow(int row, string hex)
        {
            // txTx and btn_send are parallel arrays: index row in each belongs to the same row.
            Get<TextBox[]>("txTx")[row].Text = hex;
            Get<Button[]>("btn_send")[row].PerformClick();
        }

        byte[] ReadFar()
        {
            // Gives the bytes 100 ms to cross the board before counting what is waiting.
            Thread.Sleep(100);
            byte[] bytes = new byte[far.BytesToRead];
            // Read may return fewer bytes than asked, so Take trims to the count read; with
            // nothing waiting no read is made.
            return bytes.Length == 0 ? bytes : bytes.Take(far.Read(bytes, 0, bytes.Length)).ToArray();
        }

        [Test]
        public void StartOpensTheWindowWithThirtyRows()
        {
            // A Forms timer ticks on the thread running the message loop, so it fires inside the
            // Application.Run that the entry point below starts.
            var tick = new System.Windows.Forms.Timer { Interval = 200 };
            string[] buttons = null;
            tick.Tick += delegate
            {
                tick.Stop();
                form = (main)Application.OpenForms[0];
                buttons = Get<Button[]>("btn_send").Select(button => button.Text).ToArray();
                // Closing the only window ends the message loop, which lets the Invoke below
                // return; the port is closed first as in TearDown.
                Get<CheckBox>("chkBox_commOn").Checked = false;
                form.Close();
            };
            tick.Start();
            // Blocks until the program's Main returns, after the tick has closed the window.
            typeof(main).Assembly.EntryPoint.Invoke(null, null);
            Assert.AreEqual(Enumerable.Range(0, 30).Select(i => "TX" + i), buttons);
        }

        [Test]
        public void PortListIsSortedAndChoosesTheSavedPort()
        {
            // The ini holds the rate, the port and the frame gap on its first three lines; naming
            // Far here checks that the saved port wins over the default Board.
            File.WriteAllText("Bravelia_SScom.ini", "9600\n" + Far + "\n100\n");
            Show();
            ComboBox ports = Get<ComboBox>("cmbx_port");
            Get<Button>("btn_updatePort").PerformClick();
            string[] listed = ports.Items.Cast<string>().ToArray();
            CollectionAssert.Contains(listed, Board);
            CollectionAssert.IsOrdered(listed, StringComparer.Ordinal);
            Assert.AreEqual(Far, ports.SelectedItem);
            Assert.AreEqual(Far, Get<SerialPort>("myserial").PortName);
        }

        [Test]
        public void CommOnOpensThePortAtTheChosenRateAndCommOffClosesIt()
        {
            Show();
            // With comm on by default, changing the rate alone must leave the port open at the new
            // rate.
            Get<ComboBox>("cmbx_rate").SelectedItem = "115200";
            SerialPort port = Get<SerialPort>("myserial");
            Label status = Get<Label>("lbl_comStatus");
            Assert.IsTrue(port.IsOpen);
            Assert.AreEqual(115200, port.BaudRate);
            Assert.AreEqual("comm on!", status.Text);
            Assert.AreEqual(Color.Blue, status.ForeColor);
            Get<CheckBox>("chkBox_commOn").Checked = false;
            Assert.IsFalse(port.IsOpen);
            Assert.AreEqual("comm off!", status.Text);
        }

        [Test]
        public void SendWritesTheRowsBytesAndCountsIt()
        {
            Show();
            SendRow(3, "01 A0 FF");
            Assert.AreEqual(new byte[] { 0x01, 0xA0, 0xFF }, ReadFar());
            // The count is of sends, not bytes: one click sending three bytes shows 1.
            Assert.AreEqual("1", Get<Label>("lbl_tx").Text);

            Get<CheckBox>("chkBox_commOn").Checked = false;
            // Sending while the port is closed turns the status red instead of writing.
            SendRow(3, "01");
            Assert.AreEqual("no comm port!", Get<Label>("lbl_comStatus").Text);
            Assert.AreEqual(Color.Red, Get<Label>("lbl_comStatus").ForeColor);
        }

        [Test]
        public void ReceiveShowsBytesOrWordsInHexOrDecimal()
        {
            Show();
            Thread window = Thread.CurrentThread;
            bool elsewhere = false;
            // Records whether any change to the receive box ran on a thread other than the
            // window's.
            Get<TextBox>("txt_recv").TextChanged += delegate { elsewhere |= Thread.CurrentThread != window; };
            Receive(0x12, 0x34, 0x56);
            Wait(300);
            Get<RadioButton>("rbtn_16HL").PerformClick();
            Receive(0x12, 0x34, 0x56);
            Wait(300);
            Get<RadioButton>("rbtn_16LH").PerformClick();
            Get<RadioButton>("rbtn_dec").PerformClick();
            Receive(0x12, 0x34, 0x56);
            Wait(300);
            // Each Receive ends its own line since 300 ms exceeds the default 100 ms gap; in words
            // high byte first 12,34 gives 1234 and the odd byte 56 shows as -H56; low byte first
            // in decimal gives 0x3412 = 13330.
            Assert.AreEqual("12 34 56 \r\n1234 -H56 \r\n13330 -H56 \r\n", Get<TextBox>("txt_recv").Text);
            Assert.IsFalse(elsewhere, "the receive box changed off the window's thread");
        }

        [Test]
        public void FrameGapEndsALineOnlyAfterTheChosenQuiet()
        {
            Show();
            // With a 250 ms gap, 01 and 02 arriving 30 ms apart share a line, and the 500 ms quiet
            // after each ends it.
            Get<ComboBox>("cmbx_frameGap").SelectedItem = "250";
            Receive(0x01);
            Wait(30);
            Receive(0x02);
            Wait(500);
            Receive(0x03);
            Wait(500);
            Assert.AreEqual("01 02 \r\n03 \r\n", Get<TextBox>("txt_recv").Text);
        }

        [Test]
        public void ClearEmptiesTheReceiveBoxAndTheCount()
        {
            Show();
            SendRow(0, "01");
            Receive(0x01);
            Wait(300);
            // Clear must reset both the receive box and the send count.
            Get<Button>("btn_clr").PerformClick();
            Assert.AreEqual("", Get<TextBox>("txt_recv").Text);
            Assert.AreEqual("0", Get<Label>("lbl_tx").Text);
        }

        [Test]
        public void SettingsAreSavedOnCloseAndRestoredAtTheNextStart()
        {
            Show();
            Get<ComboBox>("cmbx_rate").SelectedItem = "57600";
            Get<ComboBox>("cmbx_frameGap").SelectedItem = "250";
            Get<TextBox[]>("txTx")[29].Text = "AA 55";
            Get<TextBox[]>("txComment")[29].Text = "last";
            Get<CheckBox>("chkBox_commOn").Checked = false;
            form.Close();
            string[] lines = File.ReadAllLines("Bravelia_SScom.ini");
            Assert.AreEqual(new[] { "57600", Board, "250" }, lines.Take(3));
            Assert.AreEqual(new[] { "AA 55", "last" }, lines.Skip(3 + 2 * 29));

            // The second window in the same folder reads the ini that closing the first one wrote.
            Show();
            Assert.AreEqual("57600", Get<ComboBox>("cmbx_rate").SelectedItem);
            Assert.AreEqual(Board, Get<ComboBox>("cmbx_port").SelectedItem);
            Assert.AreEqual("250", Get<ComboBox>("cmbx_frameGap").SelectedItem);
            Assert.AreEqual("AA 55", Get<TextBox[]>("txTx")[29].Text);
            Assert.AreEqual("last", Get<TextBox[]>("txComment")[29].Text);
        }

        [Test]
        public void ResizingTheWindowResizesTheReceiveBox()
        {
            Show();
            // A maximized window would not take the sizes set below.
            form.WindowState = FormWindowState.Normal;
            form.Size = new Size(900, 600);
            int narrow = Get<TextBox>("txt_recv").Width;
            form.Size = new Size(1100, 700);
            // The receive box must widen by exactly the 200 pixels the window grew.
            Assert.AreEqual(narrow + 200, Get<TextBox>("txt_recv").Width);
        }

        [Test]
        public void InvalidHexWarnsAndEmptyRowsSendNothing()
        {
            Show();
            Label warning = Get<Label>("lbl_warning");
            // Neither a non-hex digit nor an odd number of digits may be sent.
            foreach (string hex in new[] { "0G", "01 2" })
            {
                SendRow(0, hex);
                Assert.AreEqual("请输入合格的HEX!", warning.Text);
                Assert.AreEqual(Color.Red, warning.ForeColor);
            }
            SendRow(1, "");
            Assert.IsEmpty(ReadFar());
            Assert.AreEqual("0", Get<Label>("lbl_tx").Text);
        }

        [Test]
        public void BaudRateThatIsNotANumberShowsNoCommPort()
        {
            Show();
            CheckBox commOn = Get<CheckBox>("chkBox_commOn");
            // Unchecking first makes the recheck below open the port again with the new rate text.
            commOn.Checked = false;
            // A rate typed outside the list, which cannot be parsed as a number.
            Get<ComboBox>("cmbx_rate").Text = "fast";
            commOn.Checked = true;
            Assert.AreEqual("no comm port!", Get<Label>("lbl_comStatus").Text);
            Assert.AreEqual(Color.Red, Get<Label>("lbl_comStatus").ForeColor);
        }

        [Test]
        public void WithoutAnIniTheDefaultsStand()
        {
            Show();
            Assert.AreEqual("9600", Get<ComboBox>("cmbx_rate").Text);
            Assert.AreEqual("100", Get<ComboBox>("cmbx_frameGap").Text);
            // With no ini file, Board is the port selected.
            Assert.AreEqual(Board, Get<ComboBox>("cmbx_port").SelectedItem);
            Assert.AreEqual("comm on!", Get<Label>("lbl_comStatus").Text);
            Assert.IsTrue(Get<TextBox[]>("txTx").All(row => row.Text == ""));
        }
    }
}
