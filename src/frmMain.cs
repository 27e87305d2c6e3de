/*
 * Sends text messages to addresses chosen from a ten-row grid over a serial port, and logs what
 * comes back, with every frame built as 0x7E, a two-byte length, the frame data and a checksum.
 * The constructor fills the port box and the grid from application settings, and FormClosed writes
 * them back. Opening the port starts a 50 ms timer whose ticks read the waiting bytes and hand
 * them to Receive, which keeps partial frames in a buffer between ticks. Each Send click builds
 * one frame numbered by a one-byte counter, and Receive logs that number as "Frame N" when a reply
 * carries it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using XBeeApp2.Properties;

namespace XBeeApp2
{
    public class frmMain : Form
    {
        private IContainer components = null;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem helpToolStripMenuItem;
        internal ToolStripMenuItem aboutToolStripMenuItem;
        private Label labelPort;
        internal ComboBox comboBoxPort;
        internal Button buttonOpen;
        internal DataGridView dataGridViewAddresses;
        private DataGridViewTextBoxColumn columnDescription;
        private DataGridViewTextBoxColumn columnAddress;
        internal TextBox textBoxLog;
        internal TextBox textBoxMessage;
        internal Button buttonSend;
        internal SerialPort serialPort1;
        private Timer timer1;
        /// <summary>
        /// Bytes read but not yet used up as frames; Receive appends to this list and removes each
        /// frame, or any leading junk, once it is handled.
        /// </summary>
        private List<byte> received = new List<byte>();
        /// <summary>
        /// Number of the last frame sent; it starts at 0, so a new form's first send uses 1.
        /// </summary>
        private byte frameId;

        public frmMain()
        {
            this.InitializeComponent();
            this.comboBoxPort.Items.AddRange(SerialPort.GetPortNames());
            this.comboBoxPort.Text = Settings.Default.CommPort;
            // Rows are added before the loop because settings hold exactly ten pairs, keyed
            // Description01 to Description10 and Address01 to Address10, the same keys FormClosed
            // saves.
            this.dataGridViewAddresses.Rows.Add(10);
            for (int i = 0; i < 10; i++)
            {
                string number = (i + 1).ToString("00");
                this.dataGridViewAddresses.Rows[i].Cells[0].Value = Settings.Default["Description" + number];
                this.dataGridViewAddresses.Rows[i].Cells[1].Value = Settings.Default["Address" + number];
            }
        }

        private void Log(string line)
        {
            this.textBoxLog.AppendText(line + Environment.NewLine);
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // One button toggles the port, so a click while it is open closes it.
            if (this.serialPort1.IsOpen)
            {
                this.ClosePort();
                return;
            }
            if (this.comboBoxPort.Text.Length == 0)
            {
                this.Log("Cannot open port: no port is named.");
                return;
            }
            try
            {
                this.serialPort1.PortName = this.comboBoxPort.Text;
                this.serialPort1.Open();
                this.buttonOpen.Text = "Close";
                this.timer1.Start();
                this.Log("Opened " + this.serialPort1.PortName);
            }
            catch (Exception ex)
            {
                this.Log("Cannot open port \"" + this.comboBoxPort.Text + "\": " + ex.Message);
            }
        }

        private void ClosePort()
        {
            // Stopping the timer first means no later tick reads the closed port.
            this.timer1.Stop();
            this.serialPort1.Close();
            this.buttonOpen.Text = "Open";
            this.Log("Closed " + this.serialPort1.PortName);
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = this.dataGridViewAddresses.CurrentRow;
            // With no current row the address is empty, and the hex check below rejects it.
            string address = row == null ? "" : Convert.ToString(row.Cells[1].Value);
            if (!this.serialPort1.IsOpen)
            {
                this.Log("Cannot send: the port is not open.");
                return;
            }
            // Lowercase is accepted and gives the same bytes, since the hex conversion ignores
            // case.
            if (!Regex.IsMatch(address, "^[0-9A-Fa-f]{16}$"))
            {
                this.Log("Cannot send: the address \"" + address + "\" is not 16 hex digits.");
                return;
            }
            // Wraps 255 to 1, skipping 0, so frame numbers run 1 to 255 and then repeat.
            if (++this.frameId == 0)
                this.frameId = 1;
            List<byte> data = new List<byte> { 0x10, this.frameId };
            // Each pair of hex digits becomes one byte, most significant first: "0013A2..." gives
            // 0x00, 0x13, 0xA2 and so on, eight bytes in all.
            for (int i = 0; i < 16; i += 2)
                data.Add(Convert.ToByte(address.Substring(i, 2), 16));
            data.AddRange(new byte[] { 0xFF, 0xFE, 0, 0 });
            // Frame data is 14 fixed bytes plus the UTF-8 message, so "hi" makes 16 bytes.
            data.AddRange(Encoding.UTF8.GetBytes(this.textBoxMessage.Text));
            // Length counts the frame data only, high byte first: 16 bytes gives 0x00, 0x10.
            List<byte> frame = new List<byte> { 0x7E, (byte)(data.Count >> 8), (byte)data.Count };
            frame.AddRange(data);
            // The checksum makes the low byte of data plus checksum equal 0xFF, which Receive
            // tests: data summing to 0x0234 has low byte 0x34, so the checksum is 0xCB, and 0x34 +
            // 0xCB = 0xFF.
            frame.Add((byte)(0xFF - data.Sum(b => b)));
            try
            {
                this.serialPort1.Write(frame.ToArray(), 0, frame.Count);
                this.Log("Frame " + this.frameId + " to " + address + ": " + this.textBoxMessage.Text);
            }
            catch (Exception ex)
            {
                this.Log("Cannot send: " + ex.Message);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // The Windows Forms timer ticks on the UI thread, so Receive and Log run on the
                // thread that owns the text box.
                byte[] bytes = new byte[this.serialPort1.BytesToRead];
                if (bytes.Length > 0)
                    this.Receive(bytes, this.serialPort1.Read(bytes, 0, bytes.Length));
            }
            catch (Exception ex)
            {
                // After any read error the port is closed, which also stops the timer.
                this.Log("Cannot read the port: " + ex.Message);
                this.ClosePort();
            }
        }

        // Gathers the bytes into API frames: 0x7E, the length (2 bytes), the frame data, the checksum.
        internal void Receive(byte[] bytes, int count)
        {
            this.received.AddRange(bytes.Take(count));
            while (true)
            {
                // Bytes before the first 0x7E are dropped; if there is no 0x7E, the whole buffer
                // is dropped.
                int start = this.received.IndexOf(0x7E);
                this.received.RemoveRange(0, start < 0 ? this.received.Count : start);
                if (this.received.Count < 3)
                    return;
                int length = this.received[1] << 8 | this.received[2];
                // A frame is the start byte, two length bytes, the data and the checksum, so
                // length 16 waits for 20 bytes, and later ticks add the rest.
                if (this.received.Count < length + 4)
                    return;
                byte[] data = this.received.GetRange(3, length).ToArray();
                int sum = data.Sum(b => b) + this.received[length + 3];
                // The frame leaves the buffer before it is checked, so a bad checksum discards
                // only that frame and the loop goes on to the next one.
                this.received.RemoveRange(0, length + 4);
                // Empty frames are skipped so that data[0] below exists.
                if ((sum & 0xFF) != 0xFF || length == 0)
                    continue;
                // A 0x8B frame logs its byte 1 as the frame number, and byte 5 as delivered when
                // it is zero or as a hex status otherwise; a 0x90 frame logs bytes 1 to 8 as the
                // sender's address and the text from offset 12.
                if (data[0] == 0x8B)
                    this.Log("Frame " + data[1] + ": " + (data[5] == 0 ? "delivered" : "status " + data[5].ToString("X2")));
                else if (data[0] == 0x90)
                    this.Log("From " + BitConverter.ToString(data, 1, 8).Replace("-", "") + ": " + Encoding.UTF8.GetString(data, 12, data.Length - 12));
            }
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // EndEdit commits a cell that is still being edited, so its text is saved too.
            this.dataGridViewAddresses.EndEdit();
            Settings.Default.CommPort = this.comboBoxPort.Text;
            for (int i = 0; i < 10; i++)
            {
                string number = (i + 1).ToString("00");
                Settings.Default["Description" + number] = Convert.ToString(this.dataGridViewAddresses.Rows[i].Cells[0].Value);
                Settings.Default["Address" + number] = Convert.ToString(this.dataGridViewAddresses.Rows[i].Cells[1].Value);
            }
            Settings.Default.Save();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the box closes, and the using block then disposes it.
            using (frmAbout about = new frmAbout())
                about.ShowDialog(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.menuStrip1 = new MenuStrip();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.labelPort = new Label();
            this.comboBoxPort = new ComboBox();
            this.buttonOpen = new Button();
            this.dataGridViewAddresses = new DataGridView();
            this.columnDescription = new DataGridViewTextBoxColumn();
            this.columnAddress = new DataGridViewTextBoxColumn();
            this.textBoxLog = new TextBox();
            this.textBoxMessage = new TextBox();
            this.buttonSend = new Button();
            this.timer1 = new Timer(this.components);
            // The defaults, 9600 baud, 8 data bits, no parity and one stop bit, are the radio's.
            this.serialPort1 = new SerialPort(this.components);
            this.menuStrip1.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewAddresses).BeginInit();
            this.SuspendLayout();
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.helpToolStripMenuItem });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(560, 24);
            this.menuStrip1.TabIndex = 0;
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.aboutToolStripMenuItem });
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new Point(12, 35);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new Size(29, 13);
            this.labelPort.TabIndex = 1;
            this.labelPort.Text = "Port:";
            this.comboBoxPort.Location = new Point(50, 32);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new Size(200, 21);
            this.comboBoxPort.TabIndex = 2;
            this.buttonOpen.Location = new Point(256, 31);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new Size(75, 23);
            this.buttonOpen.TabIndex = 3;
            this.buttonOpen.Text = "Open";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new EventHandler(this.buttonOpen_Click);
            this.dataGridViewAddresses.AllowUserToAddRows = false;
            this.dataGridViewAddresses.AllowUserToDeleteRows = false;
            this.dataGridViewAddresses.Columns.AddRange(new DataGridViewColumn[] { this.columnDescription, this.columnAddress });
            this.dataGridViewAddresses.Location = new Point(12, 62);
            this.dataGridViewAddresses.Name = "dataGridViewAddresses";
            this.dataGridViewAddresses.Size = new Size(536, 250);
            this.dataGridViewAddresses.TabIndex = 4;
            this.columnDescription.HeaderText = "Description";
            this.columnDescription.Name = "columnDescription";
            this.columnDescription.Width = 300;
            this.columnAddress.HeaderText = "Address";
            this.columnAddress.MaxInputLength = 16;
            this.columnAddress.Name = "columnAddress";
            this.columnAddress.Width = 180;
            this.textBoxMessage.Location = new Point(12, 320);
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.Size = new Size(455, 20);
            this.textBoxMessage.TabIndex = 5;
            this.buttonSend.Location = new Point(473, 318);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new Size(75, 23);
            this.buttonSend.TabIndex = 6;
            this.buttonSend.Text = "Send";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new EventHandler(this.buttonSend_Click);
            this.textBoxLog.Location = new Point(12, 348);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = ScrollBars.Vertical;
            this.textBoxLog.Size = new Size(536, 80);
            this.textBoxLog.TabIndex = 7;
            this.timer1.Interval = 50;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(560, 440);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.textBoxMessage);
            this.Controls.Add(this.dataGridViewAddresses);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.comboBoxPort);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "RenreZo PCG Client";
            this.FormClosed += new FormClosedEventHandler(this.frmMain_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((ISupportInitialize)this.dataGridViewAddresses).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
