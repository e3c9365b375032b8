/*
 * Drives the MAPI sample forms and MapiManager against a store kept as plain files under a
 * temporary folder named by STANDIN_MAPI. In that store, profiles.txt lists one profile per line
 * with a leading "*" marking the default. Each profile is a folder holding Inbox and Sent folders,
 * with one subfolder per message that contains message.txt and its attachment files. The
 * constructor sets the variable before each test and Dispose clears it and deletes the folder.
 * Forms are driven through their private fields and handlers by reflection, and results are
 * checked by reading the files back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVRITRO.DevKit.Messaging;
using MapiApplication;
using Xunit;

namespace EVRITRO.DevKit.Tests
{
    /// <summary>
    /// 009: profiles and mails through ProfileSettings, MailClient, frmCreateNew and MapiManager,
    /// against the MAPI stand-in in a temporary STANDIN_MAPI folder.
    /// </summary>
    [Collection("STANDIN_MAPI")]
    public class MapiApplicationTests : IDisposable
    {
        /// <summary>
        /// The display name holds spaces and the address holds angle brackets. The reply test
        /// checks that this whole text reaches the To line without being split.
        /// </summary>
        private const string LongFrom = "Alexandra Longname <alexandra.longname@corp>";
        /// <summary>
        /// The folder is not created here. Seed or CreateNewProfile creates it, which is why
        /// Dispose checks that it exists.
        /// </summary>
        private readonly string store = Path.Combine(Path.GetTempPath(), "mapi-" + Guid.NewGuid().ToString("N"));

        public MapiApplicationTests()
        {
            // xUnit constructs the class once per test, so the variable is in place before any
            // form or manager reads it.
            Environment.SetEnvironmentVariable("STANDIN_MAPI", store);
        }

        public void Dispose()
        {
            // Clearing the variable keeps later tests from reaching a deleted folder.
            Environment.SetEnvironmentVariable("STANDIN_MAPI", null);
            if (Directory.Exists(store)) Directory.Delete(store, true);
        }

        private string[] Table()
        {
            // Raw lines are returned, so the "*" default marker stays visible to the assertions.
            return File.ReadAllLines(Path.Combine(store, "profiles.txt"));
        }

        /// <summary>Profiles Work and Home; Work's inbox: 001 with two attachments, 002 without.</summary>
        private void Seed()
        {
            // Home gets an empty folder with no mail. Only Work gets an inbox.
            Directory.CreateDirectory(Path.Combine(store, "Home"));
            string m1 = Path.Combine(store, "Work", "Inbox", "001"), m2 = Path.Combine(store, "Work", "Inbox", "002");
            Directory.CreateDirectory(m1);
            Directory.CreateDirectory(m2);
            File.WriteAllLines(Path.Combine(store, "profiles.txt"), new[] { "Work", "Home" });
            // message.txt has "Name: value" header lines, a blank line, then the body. The
            // Attachment lines name files in the same folder, in order, so a.txt is attachment 0
            // and b.bin is attachment 1.
            File.WriteAllText(Path.Combine(m1, "message.txt"), "From: " + LongFrom + "\nTo: me; bob\nCc: carol\nSubject: Report\n"
                + "Date: 2026-12-01 09:30\nAttachment: a.txt\nAttachment: b.bin\n\nSee attached.\nBye");
            File.WriteAllText(Path.Combine(m1, "a.txt"), "first");
            // The 0 and 255 bytes make the file binary, so a copy that treats it as text would
            // change it.
            File.WriteAllBytes(Path.Combine(m1, "b.bin"), new byte[] { 0, 1, 2, 255 });
            // This message has no Cc and no Attachment lines, which leaves the Save button
            // disabled.
            File.WriteAllText(Path.Combine(m2, "message.txt"), "From: bob\nTo: me\nSubject: Lunch\nDate: 2026-12-02 12:15\n\nAt one?");
        }

        private static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Invoke(object form, string method, EventArgs e)
        {
            // Handlers are invoked with a null sender and the given arguments.
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, e });
        }

        private string SentMessage()
        {
            // Takes the first folder under Work/Sent, since each test sends at most one mail.
            // Removing "\r" lets assertions use "\n" whichever line ending was written.
            return File.ReadAllText(Path.Combine(Directory.GetDirectories(Path.Combine(store, "Work", "Sent"))[0], "message.txt")).Replace("\r", "");
        }

        [Fact]
        public void ProfileSettingsListsRemovesAndAppliesProfiles()
        {
            Seed();
            using (ProfileSettings form = new ProfileSettings())
            {
                ListBox list = Get<ListBox>(form, "lbxAvailableProfiles");
                ComboBox combo = Get<ComboBox>(form, "cmbxGetAllProfiles");
                // The list is filled in the form's constructor, in the order of profiles.txt.
                Assert.Equal(new object[] { "Work", "Home" }, list.Items.Cast<object>());

                // Without a selection, Remove asks for one and removes nothing.
                list.SelectedItem = null;
                // Answer returns the texts of the message boxes shown, so exactly one prompt is
                // expected.
                Assert.Equal(new[] { "Please select a profile to remove." },
                    MessageBoxes.Answer(() => Invoke(form, "btnRemove_Click", EventArgs.Empty)));
                Assert.Equal(new[] { "Work", "Home" }, Table());

                list.SelectedItem = "Work";
                // Removing Work drops its line from the table, deletes its folder and refreshes
                // the combo box.
                Invoke(form, "btnRemove_Click", EventArgs.Empty);
                Assert.Equal(new[] { "Home" }, Table());
                Assert.False(Directory.Exists(Path.Combine(store, "Work")));
                Assert.Equal(new object[] { "Home" }, combo.Items.Cast<object>());

                // With Home the only profile left, applying marks it as the default in the table
                // and sets the static Main.profileName.
                Invoke(form, "btnApplyProfile_Click", EventArgs.Empty);
                Assert.Equal(new[] { "*Home" }, Table());
                Assert.Equal("Home", Main.profileName);
            }
        }

        [Fact]
        public void ProfileDialogsJobsChangeTheProfileTable()
        {
            // No Seed here. Creating the first profile also creates the store and the table.
            MapiManager manager = new MapiManager();
            manager.CreateNewProfile("Work");
            manager.CreateNewProfile("Home");
            // A file inside Work shows that CopyProfile copies the folder's contents and not just
            // the table entry.
            File.WriteAllText(Path.Combine(store, "Work", "note.txt"), "kept");
            manager.CopyProfile("Work", "Work copy");
            // New profiles are appended in the order they were made.
            Assert.Equal(new List<string> { "Work", "Home", "Work copy" }, manager.GetAvailableProfiles());
            Assert.Equal("kept", File.ReadAllText(Path.Combine(store, "Work copy", "note.txt")));

            manager.SetDefaultProfile("Home");
            // The "*" marker moves with the renamed entry and keeps its place in the table.
            manager.RenameProfile("Home", "House");
            Assert.Equal(new[] { "Work", "*House", "Work copy" }, Table());
        }

        [Fact]
        public void RefusalsAndBadArgumentsFailAsTheFormsCatchThem()
        {
            Seed();
            MapiManager manager = new MapiManager();
            // Creating a profile that already exists, copying from a missing one, renaming onto an
            // existing name and deleting a missing one are all refused with MapiManagerException.
            Assert.Throws<MapiManagerException>(() => manager.CreateNewProfile("Work"));
            Assert.Throws<MapiManagerException>(() => manager.CopyProfile("Nobody", "New"));
            Assert.Throws<MapiManagerException>(() => manager.RenameProfile("Work", "Home"));
            Assert.Throws<MapiManagerException>(() => manager.DeleteProfile("Nobody"));
            // Null names raise ArgumentNullException and empty names raise ArgumentException.
            Assert.Throws<ArgumentNullException>(() => manager.CreateNewProfile(null));
            Assert.Throws<ArgumentException>(() => manager.CopyProfile("Work", ""));
            // ".." and a name containing "/" are refused, so a profile name can only ever be a
            // single folder directly under the store.
            Assert.Throws<MapiManagerException>(() => manager.CreateNewProfile(".."));
            Assert.Throws<MapiManagerException>(() => manager.CopyProfile("Work", "a/b"));
            Assert.Equal(new[] { "Work", "Home" }, Table());
            // GetDirectories has no guaranteed order, hence the sort. Only Work and Home exist, so
            // none of the refused calls left a folder behind.
            Assert.Equal(new[] { "Home", "Work" }, Directory.GetDirectories(store).Select(Path.GetFileName).OrderBy(n => n));

            // Reading mails before Logon fails, and so does logging on to an unknown profile.
            Assert.Throws<MapiManagerException>(() => manager.GetAvailableMails());
            Assert.Throws<MapiManagerException>(() => manager.Logon("Nobody"));
            manager.Logon("Work");
            string folder = Path.Combine(store, "saved");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a.txt"), "mine");
            // With overwrite false, an existing target file is refused and left as it was.
            Assert.Throws<MapiManagerException>(() => manager.SaveAttachment("001", 0, folder, "a.txt", false));
            // Message 001 has attachments 0 and 1 only, so index 2 is out of range.
            Assert.Throws<MapiManagerException>(() => manager.SaveAttachment("001", 2, folder, "c.txt", false));
            Assert.Equal("mine", File.ReadAllText(Path.Combine(folder, "a.txt")));
            // An empty recipient list is refused before anything is written.
            Assert.Throws<ArgumentException>(() => manager.SendMail(new List<string>(), null, "s", "b"));
        }

        [Fact]
        public void MailClientListsAndShowsTheSeededMails()
        {
            Seed();
            // The constructor logs on to the named profile and fills the inbox grid.
            using (MailClient client = new MailClient("Work"))
            {
                DataGridView grid = Get<DataGridView>(client, "dgInbox");
                Assert.Equal(2, grid.Rows.Count);
                // The hidden Id column holds the message folder name, such as "001".
                Assert.False(grid.Columns["Id"].Visible);
                // Rows follow the order of the message folders, so row 1 is 002.
                Assert.Equal("bob", grid.Rows[1].Cells["From"].Value);
                Assert.Equal("Lunch", grid.Rows[1].Cells["Subject"].Value);
                // The Date line is parsed into a DateTime and not kept as text.
                Assert.Equal(new DateTime(2026, 12, 2, 12, 15, 0), grid.Rows[1].Cells["Received"].Value);

                // Selecting a row fills the detail controls. For example, "me; bob" is shown as
                // "me;bob", with the spaces after the semicolons removed.
                grid.Rows[0].Selected = true;
                Assert.Equal("me;bob", Get<Label>(client, "lblTo").Text);
                Assert.Equal("carol", Get<Label>(client, "lblCc").Text);
                Assert.Equal("Report", Get<Label>(client, "lblSubject").Text);
                // RichTextBox stores line breaks as "\n", so the text is normalized before it is
                // compared.
                Assert.Equal("See attached." + Environment.NewLine + "Bye", Get<RichTextBox>(client, "txtMailBody").Text.Replace("\n", Environment.NewLine));
                Assert.Equal(new object[] { "a.txt", "b.bin" }, Get<ComboBox>(client, "cmbAttachments").Items.Cast<object>());

                // Clearing the selection first leaves row 1 as the only selected row, so the
                // details switch to message 002.
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                Assert.Equal("bob", Get<Label>(client, "lblfrom").Text);
                Assert.False(Get<Button>(client, "btnSave").Enabled);
            }
        }

        [Fact]
        public void MailClientAtStartLogsOnToTheDefaultProfile()
        {
            Seed();
            // The starred profile is the default even though it is not the first line.
            File.WriteAllLines(Path.Combine(store, "profiles.txt"), new[] { "Home", "*Work" });
            using (Main main = new Main())
            {
                // The "*" is stripped before the name is shown.
                Assert.Equal("Work", Get<Label>(main, "lblProfileName").Text);
                Invoke(main, "btnMailClient_Click", EventArgs.Empty);
                // The click is expected to open exactly one MailClient. It is disposed by hand
                // because it is not under a using block.
                MailClient client = Application.OpenForms.OfType<MailClient>().Single();
                Assert.Equal(2, Get<DataGridView>(client, "dgInbox").Rows.Count);
                client.Dispose();
            }
        }

        [Fact]
        public void RefreshShowsTheDetailsOfTheSelectedRow()
        {
            Seed();
            using (MailClient client = new MailClient("Work"))
            {
                client.Show();
                DataGridView grid = Get<DataGridView>(client, "dgInbox");
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                // Refresh reloads the grid, so the selected row may change. The test reads the Id
                // of whichever single row ends up selected and expects the subject of that
                // message.
                Invoke(client, "toolStripBtnRefresh_Click", EventArgs.Empty);
                string selected = grid.SelectedRows.Cast<DataGridViewRow>().Single().Cells["Id"].Value.ToString();
                Assert.Equal(selected == "001" ? "Report" : "Lunch", Get<Label>(client, "lblSubject").Text);
            }
        }

        [Fact]
        public void DeleteKeyDeletesTheSelectedMailOnly()
        {
            Seed();
            using (MailClient client = new MailClient("Work"))
            {
                DataGridView grid = Get<DataGridView>(client, "dgInbox");
                grid.Rows[0].Selected = true;
                // Form1_KeyDown receives the Delete key directly.
                KeyEventArgs key = new KeyEventArgs(Keys.Delete);
                Invoke(client, "Form1_KeyDown", key);
                // Handled is set, the row disappears and only folder 001 is deleted.
                Assert.True(key.Handled);
                Assert.Equal(1, grid.Rows.Count);
                Assert.False(Directory.Exists(Path.Combine(store, "Work", "Inbox", "001")));
                Assert.True(Directory.Exists(Path.Combine(store, "Work", "Inbox", "002")));
            }
        }

        [Fact]
        public void SaveAttachmentWritesTheAttachmentsBytes()
        {
            Seed();
            MapiManager manager = new MapiManager();
            manager.Logon("Work");
            // Index 1 is b.bin. The target name does not exist yet, so overwrite false does not
            // block the copy.
            manager.SaveAttachment("001", 1, store, "copy.bin", false);
            Assert.Equal(new byte[] { 0, 1, 2, 255 }, File.ReadAllBytes(Path.Combine(store, "copy.bin")));
        }

        [Fact]
        public void ReplySendsToTheWholeSenderAndSubject()
        {
            Seed();
            using (MailClient client = new MailClient("Work"))
            {
                Get<DataGridView>(client, "dgInbox").Rows[0].Selected = true;
                // The reply form opens as a separate form and is found through
                // Application.OpenForms.
                Invoke(client, "toolStripBtnReply_Click", EventArgs.Empty);
                frmCreateNew reply = null;
                foreach (Form f in Application.OpenForms) { if (f is frmCreateNew) reply = (frmCreateNew)f; }
                Invoke(reply, "btnSend_Click", EventArgs.Empty);
                // The reply is sent from the profile name, to the whole sender text, with an empty
                // Cc and "Re: " before the subject.
                Assert.StartsWith("From: Work\nTo: " + LongFrom + "\nCc: \nSubject: Re: Report\n", SentMessage());
                // The original body follows the headers.
                Assert.EndsWith("\n\nSee attached.\nBye", SentMessage());
            }
        }

        [Fact]
        public void NewMailIsSentAndItsNamesOfferedNextTime()
        {
            Seed();
            MapiManager manager = new MapiManager();
            manager.Logon("Work");
            List<string> recipientList = new List<string>();
            // The list is passed by ref, so names used in sent mails are kept in it for the next
            // form.
            using (frmCreateNew form = new frmCreateNew(manager, ref recipientList))
            {
                Get<ComboBox>(form, "cmbTo").Text = "dave; erin";
                Get<TextBox>(form, "txtCc").Text = "frank";
                Get<TextBox>(form, "txtSubject").Text = "Hi";
                Get<RichTextBox>(form, "txtBody").Text = "Some text";
                Invoke(form, "btnSend_Click", EventArgs.Empty);
            }
            string sent = SentMessage();
            // The To line keeps the text as typed, spaces included.
            Assert.Contains("\nTo: dave; erin\nCc: frank\nSubject: Hi\n", sent);
            Assert.EndsWith("\n\nSome text", sent);
            // The To text is split at ";" and trimmed into separate names. Cc names are not added.
            Assert.Equal(new List<string> { "dave", "erin" }, recipientList);
            using (frmCreateNew next = new frmCreateNew(manager, ref recipientList))
            {
                // The next form offers the two saved names.
                Assert.Equal(2, Get<ComboBox>(next, "cmbTo").Items.Count);
            }
        }
    }
}
