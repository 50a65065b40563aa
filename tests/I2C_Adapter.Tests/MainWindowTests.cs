/*
 * Checks the main window's message list and runs against the JI-300 reached through USBIO.
 * Messages are added, edited and deleted from the right-click menu, whose handlers open a modal
 * MessageCon answered through WhenShown. Run sends each message in order and fills in its status
 * column. These tests also cover NACK from an empty address, a full 255-byte read, a closed USB
 * link and looping until stopped.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using I2C_Adapter_V1.x;
using Xunit;
using static I2C_Adapter.Tests.FormDriver;

namespace I2C_Adapter.Tests
{
    public class MainWindowTests : IDisposable
    {
        readonly Form1 mainForm;

        public MainWindowTests()
        {
            mainForm = MainWindow();
        }

        public void Dispose()
        {
            mainForm.Close();
        }

        ListView List => Get<ListView>(mainForm, "messageListView");

        /// <summary>
        /// Returns the row's cells as text: number, address, data and status.
        /// </summary>
        string[] Row(int index) => List.Items[index].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();

        void Select(int index)
        {
            // Insert and edit act on the selection; an index below zero leaves nothing selected.
            List.SelectedItems.Clear();
            if (index >= 0)
                List.Items[index].Selected = true;
        }

        // Right click menu item, then MessageCon, as the user does
        void Message(string menuItem, string address, string data, Action<MessageCon> check = null)
        {
            // The answer is registered before the menu click because MessageCon blocks that click
            // until it closes; check sees the dialog before it is filled in.
            WhenShown<MessageCon>(messageCon =>
            {
                check?.Invoke(messageCon);
                Get<TextBox>(messageCon, "addressTextBox").Text = address;
                Get<TextBox>(messageCon, "dataTextBox").Text = data;
                Click(messageCon, "oKbutton_Click");
            });
            // The menu handlers work on the main window's list, so a new menu form is enough to
            // drive them.
            Click(new insertEditDeleteForm(), menuItem);
        }

        void Run(params string[] messages)
        {
            for (int i = 0; i < messages.Length; i += 2)
                Message("insertLabel_Click", messages[i], messages[i + 1]);
            Click(mainForm, "runButton_Click");
        }

        [Fact]
        public void Start_opens_the_JI300_through_USBIO()
        {
            Form1.stopFlg = false;
            // A reply of exactly two hex digits shows the command went through, and stopFlg stays
            // clear.
            Assert.Matches("^[0-9a-f]{2}$", Get<USBIO>(typeof(Form1), "usbio").sendCMDWRes("Ra101"));
            Assert.False(Form1.stopFlg);
        }

        [Fact]
        public void Insert_edit_and_delete_renumber_the_list()
        {
            Message("insertLabel_Click", "A0", "0000 48");
            Message("insertLabel_Click", "a1", "3");
            Select(1);
            // With row 1 selected the new message goes in before it, and the rows below are
            // renumbered.
            Message("insertLabel_Click", "50", "");
            // The address is stored in lower case, and the data "0000 48" is regrouped into single
            // bytes.
            Assert.Equal(new[] { "1", "a0", "00 00 48", "" }, Row(0));
            Assert.Equal(new[] { "2", "50", "", "" }, Row(1));
            Assert.Equal(new[] { "3", "a1", "3", "" }, Row(2));

            Select(2);
            Message("editLable_Click", "a1", "16", messageCon =>
            {
                Assert.Equal("a1", Get<TextBox>(messageCon, "addressTextBox").Text);
                Assert.Equal("3", Get<TextBox>(messageCon, "dataTextBox").Text);
            });
            Assert.Equal(new[] { "3", "a1", "16", "" }, Row(2));

            Select(0);
            Click(new insertEditDeleteForm(), "deleteLable1_Click");
            Assert.Equal(2, List.Items.Count);
            Assert.Equal(new[] { "1", "50" }, Row(0).Take(2));
            Assert.Equal(new[] { "2", "a1" }, Row(1).Take(2));
        }

        [Fact]
        public void Cancel_leaves_the_list_as_it_was()
        {
            WhenShown<MessageCon>(messageCon => Click(messageCon, "cancelButton_Click"));
            Click(new insertEditDeleteForm(), "insertLabel_Click");
            Assert.Empty(List.Items);
        }

        [Fact]
        public void MessageCon_refuses_an_address_or_data_that_is_not_hex_and_a_bad_read_count()
        {
            Form1.MessageConMode = 1;
            MessageCon messageCon = new MessageCon();
            messageCon.Show();
            // Address and data must be hex bytes, and a read count must be decimal from 1 to 255,
            // so 0, 256 and ff are all refused.
            foreach (string[] refused in new[] { new[] { "g0", "00" }, new[] { "a0", "0x12" }, new[] { "a0", "123" },
                                                 new[] { "a1", "0" }, new[] { "a1", "256" }, new[] { "a1", "ff" } })
            {
                Get<TextBox>(messageCon, "addressTextBox").Text = refused[0];
                Get<TextBox>(messageCon, "dataTextBox").Text = refused[1];
                object[] args = { null };
                Assert.False((bool)Call(messageCon, "validMessage", args), string.Join(" ", refused));
                // Each refusal leaves an error text in the out argument.
                Assert.NotEqual("", args[0]);
            }
            messageCon.Close();
        }

        [Fact]
        public void Run_writes_through_a0_and_reads_back_through_a1()
        {
            // Five bytes are written from address 0x0100, the address is set back, and a five-byte
            // read must return them.
            Run("a0", "01 00 48 69 2c 00 7e", "a0", "01 00", "a1", "5");

            Assert.Equal(new[] { "1", "a0", "01 00 48 69 2c 00 7e", "ACK" }, Row(0));
            Assert.Equal(new[] { "3", "a1", "48 69 2c 00 7e", "ACK" }, Row(2));
        }

        [Fact]
        public void A_message_to_an_address_where_no_device_answers_shows_NACK()
        {
            // No device answers at 50 or 51, so those rows show NACK, and the failed read leaves
            // its data empty.
            Run("50", "00", "a0", "01 00", "51", "2");

            Assert.Equal("NACK", Row(0)[3]);
            Assert.Equal("ACK", Row(1)[3]);
            Assert.Equal(new[] { "", "NACK" }, Row(2).Skip(2));
        }

        [Fact]
        public void A_255_byte_read_comes_back_whole()
        {
            Run("a0", "00 00", "a1", "255");
            // 255 bytes are shown as two hex digits each, separated by single spaces: 255*3 - 1 =
            // 764 characters.
            Assert.Equal(255 * 3 - 1, Row(1)[2].Length);
        }

        [Fact]
        public void A_USB_error_ends_the_run()
        {
            Message("insertLabel_Click", "a0", "00 00");
            Message("insertLabel_Click", "a1", "1");
            // Closing the shared USBIO object makes the next command fail.
            Get<USBIO>(typeof(Form1), "usbio").Close();
            string message = null;
            WhenMessageShown(text => message = text);
            Click(mainForm, "runButton_Click");

            Assert.Contains("No USB Comm!", message);
            Assert.True(Form1.stopFlg);
            // The run ends before any message completes, so neither row gets a status.
            Assert.Equal("", Row(0)[3]);
            Assert.Equal("", Row(1)[3]);
        }

        [Fact]
        public void Loop_repeats_the_run_until_Stop_or_a_USBIO_error()
        {
            Message("insertLabel_Click", "a0", "00 00");
            Timer upDateTimer = Get<Timer>(mainForm, "upDateTimer");
            Get<CheckBox>(mainForm, "loopCheckBox").Checked = true;

            Click(mainForm, "runButton_Click");
            // While looping, upDateTimer repeats the run; each pass raises messRunNumber.
            RunUntil(() => Get<int>(mainForm, "messRunNumber") >= 3);
            Assert.False(Get<Button>(mainForm, "runButton").Enabled);
            Click(mainForm, "stopButton_Click");
            Assert.False(upDateTimer.Enabled);

            Click(mainForm, "runButton_Click");
            // Setting this flag makes the next timer tick end the loop, so the timer stops and Run
            // is enabled again.
            Form1.upDateTimer_StopFlg = true;              // as USBIO sets it
            RunUntil(() => !upDateTimer.Enabled);
            Assert.True(Get<Button>(mainForm, "runButton").Enabled);
        }
    }
}
