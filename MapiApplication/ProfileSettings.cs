using System;
using System.Collections.Generic;
using System.Windows.Forms;

// MAPI 
using EVRITRO.DevKit.Messaging;

namespace MapiApplication
{
    public partial class ProfileSettings : Form
    {
        /// <summary>
        /// creating an object of MapiManager
        /// </summary>
        MapiManager mapiManager = new MapiManager();
        /// <summary>
        /// To building dialog form
        /// </summary>
        public ProfileSettings()
        {
            InitializeComponent();
            // Fills controls created by InitializeComponent, so it must run after it.
            InitializeProfileSettingsForm();
        }

        /// <summary>
        /// this function set buttons statae
        /// is there is no one profile available then button state are false 
        /// eles will be enable
        /// </summary>
        private void InitializeProfileSettingsForm()
        {

            RenderAllProfilesIntoListBox();
            RenderAllProfilesIntoComboBox();

            // The designer starts Rename, Remove and Copy disabled, and this is the only place
            // they are enabled, once when the form opens. This check must follow the list fill,
            // since it reads the item count.
            if (lbxAvailableProfiles.Items.Count != 0)
            {
                btnRename.Enabled = true;
                btnRemove.Enabled = true;
                btnCopy.Enabled = true;
            }
        }

        /// <summary>
        /// this function render all available profiles into comobobx 
        /// after clear combobox all already added profiles
        /// </summary>
        private void RenderAllProfilesIntoComboBox()
        {

            List<string> lstAvailabelProfiles = new List<string>(); // this will hold all profiles stored on system

            try
            {

                // Cleared before the fetch so repeated refreshes do not add duplicates; if
                // GetAvailableProfiles throws, the box is left empty.
                cmbxGetAllProfiles.Items.Clear(); // clear box all old profile
                // Each refresh queries the profiles again, so the list box and the combo box are
                // filled from separate fetches.
                lstAvailabelProfiles = mapiManager.GetAvailableProfiles(); // get all profiles and set into List<string> lstAvailabelProfiles;

                foreach (string s in lstAvailabelProfiles) // adding profiles into combobox
                {
                    cmbxGetAllProfiles.Items.Add(s);
                }

                if (cmbxGetAllProfiles.Items.Count > 0)
                {
                    // Setting the index raises SelectedIndexChanged, which enables Apply, so every
                    // refresh, including the one at open, leaves Apply enabled whenever any
                    // profile exists.
                    cmbxGetAllProfiles.SelectedIndex = 0; // set first item selected
                }
            }
            catch (MapiManagerException mapiManagerException)
            {
                MessageBox.Show(mapiManagerException.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (NotImplementedException notImplementedException)
            {
                MessageBox.Show(notImplementedException.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// this function render all available profiles into listbx 
        /// after clear listbox all already added profiles
        /// function is same as  RenderAllProfilesIntoComboBox() but here instade of combo box using listbox 
        /// </summary>
        private void RenderAllProfilesIntoListBox()
        {
            List<string> lstAvailabelProfiles = new List<string>(); // this will hold all profiles stored on system

            try
            {
                // Cleared before the fetch so repeated refreshes do not add duplicates; a failed
                // fetch leaves the list empty.
                lbxAvailableProfiles.Items.Clear(); // clear box all old profile
                lstAvailabelProfiles = mapiManager.GetAvailableProfiles(); // get all profiles and set into List<string> lstAvailabelProfiles;

                foreach (string s in lstAvailabelProfiles) // adding profiles into listbox
                {
                    lbxAvailableProfiles.Items.Add(s);
                }
            }
            catch (MapiManagerException mapiManagerException)
            {
                MessageBox.Show(mapiManagerException.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public string lbxBoxSelectedValue
        {
            get
            {
                // Needs a selection: with none, SelectedItem is null and the ToString call throws.
                return lbxAvailableProfiles.SelectedItem.ToString();
            }
        }

        #region set profile name in combobox
        /// <summary>
        /// this function set the value into combox 
        /// and set mapiManager.SetDefaultProfile(cmbxGetAllProfiles.Text);
        /// </summary>
        private void SetProfile()
        {
            try
            {
                // The combo box is a drop-down list, so Text is either the selected profile or
                // empty; with no profiles nothing is applied and no error is shown.
                if (cmbxGetAllProfiles.Text != String.Empty)
                {
                    mapiManager.SetDefaultProfile(cmbxGetAllProfiles.Text);
                    // Set only after SetDefaultProfile returns; if it throws, the main window
                    // keeps showing the previous active profile name.
                    Main.profileName = cmbxGetAllProfiles.Text;  // for lavel at the bottom of from to show active profile name

                }
            }
            catch (MapiManagerException mapiManagerException)
            {
                MessageBox.Show(mapiManagerException.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentNullException argumentNullException)
            {
                MessageBox.Show(argumentNullException.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentException aragumentException)
            {
                MessageBox.Show(aragumentException.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Event

        #region add button event
        /// <summary>
        /// this event will show a AddProfile dialog form.
        /// user can enter the profile name in this dialog
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddProfile addProfile = new AddProfile();
            DialogResult dResult = addProfile.ShowDialog(); // show has dialog form
            if (dResult == DialogResult.OK)
            {
                try
                {
                    mapiManager.CreateNewProfile(addProfile.TbxBoxValue); // call create profile method
                    // Both views are reloaded after creation; the combo box refresh resets the
                    // default choice to the first profile and re-enables Apply.
                    RenderAllProfilesIntoListBox(); // update list box
                    RenderAllProfilesIntoComboBox(); // update combobox
                }
                catch (MapiManagerException mapiManagerException)
                {
                    MessageBox.Show(mapiManagerException.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (ArgumentNullException argumentNullException)
                {
                    MessageBox.Show(argumentNullException.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (ArgumentException aragumentException)
                {
                    MessageBox.Show(aragumentException.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Disposed on every path because a form shown with ShowDialog is only hidden,
                    // not disposed, when it closes.
                    addProfile.Dispose();  // dispose dialog form
                }
            }
            else
            {
                addProfile.Dispose(); // dispose dialog form
            }
        }
        #endregion


        #region copy button event


        /// <summary>
        /// this event will copy an existing profile
        /// user will be able to select a profile from listbox 
        /// and hit this button then .
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {

            // Checked here because the edit buttons stay enabled whether or not an item is
            // selected.
            if (lbxAvailableProfiles.SelectedItem != null) // check whether a item is selected or not 
            {

                CopyProfile copyProfile = new CopyProfile(lbxAvailableProfiles.SelectedItem.ToString()); // call dialog for and pass selected string to it.
                DialogResult dResult = copyProfile.ShowDialog();

                if (dResult == DialogResult.OK) // check whether the dialog OK button pressed.
                {
                    try
                    {
                        // The source name is read from the list box again after the modal dialog
                        // closes; the list is not touched while the dialog is open, so it is still
                        // the profile passed to CopyProfile.
                        mapiManager.CopyProfile(lbxAvailableProfiles.SelectedItem.ToString(), copyProfile.TbxBoxValue); // call copy method
                        RenderAllProfilesIntoListBox(); // update listbox 
                        RenderAllProfilesIntoComboBox(); // update combox
                    }
                    catch (MapiManagerException mapiManagerException)
                    {
                        MessageBox.Show(mapiManagerException.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (ArgumentNullException argumentNullException)
                    {
                        MessageBox.Show(argumentNullException.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (ArgumentException aragumentException)
                    {
                        MessageBox.Show(aragumentException.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        copyProfile.Dispose();  // dispose dialog form
                    }
                }
                else if (dResult == DialogResult.Cancel)
                {
                    copyProfile.Dispose();
                }
            }
            else // in case of no profile is selecetd into listbox else if the list is empty.
            {
                MessageBox.Show("Please select a profile to copy.", "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion


        #region apply profile name
        /// <summary>
        /// this event will set profile as default 
        /// call SetProfile() method and set profile
        /// if there is no profile then nothing happen.
        /// </summary>
        private void btnApplyProfile_Click(object sender, EventArgs e)
        {
            SetProfile();
            // Both buttons are turned off even when SetProfile showed an error. Apply comes back
            // on the next selection change or list refresh; Cancel stays off, though Esc still
            // closes the form.
            btnCancelProfile.Enabled = false;
            btnApplyProfile.Enabled = false;

        }
        #endregion

        #region remove profile button event
        /// <summary>
        /// this method will delete the selecetd profile from listbox by hitting the remove buutton 
        /// and update listbox and combobox once delete completed.
        /// there is no confirmation for this method.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Checked here as in copy and rename, because the button stays enabled without a
            // selection.
            if (lbxAvailableProfiles.SelectedItem == null)
            {
                MessageBox.Show("Please select a profile to remove.", "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // Deletes immediately without confirmation; both lists are then reloaded through
                // mapiManager rather than edited in place.
                mapiManager.DeleteProfile(lbxAvailableProfiles.SelectedItem.ToString()); //remove the selected profile name from list 
                RenderAllProfilesIntoListBox(); // update listbox
                RenderAllProfilesIntoComboBox(); // update combobox
            }
            catch (MapiManagerException mapiManagerException)
            {
                MessageBox.Show(mapiManagerException.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentNullException argumentNullException)
            {
                MessageBox.Show(argumentNullException.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentException aragumentException)
            {
                MessageBox.Show(aragumentException.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region default profile selection change
        /// <summary>
        /// this function will set button state.
        /// if any item selected from combobox then 
        /// button state will be set ON 
        /// </summary>
        private void cmbxGetAllProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires when a refresh sets SelectedIndex to 0, not only when the user picks a
            // profile.
            btnApplyProfile.Enabled = true;
        }
        #endregion

        #region close dialog key board (ESC) event
        /// <summary>
        /// this event will take care of ESC key 
        /// if user hit ESC key from key board 
        /// dialog form will be closed.
        /// </summary>
        private void ProfileSettings_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Reached before child controls see Esc because the form has KeyPreview set.
                // Closing here skips SetProfile, so a combo choice not yet applied is dropped.
                this.Close();
            }
        }
        #endregion

        #region cancel button event
        /// <summary>
        /// this event will cancel the dialog form. 
        /// </summary>
        private void btnCancelProfile_Click(object sender, EventArgs e)
        {
            // Closes without calling SetProfile; a profile already set with Apply stays the
            // default.
            this.Close();
        }
        #endregion

        #region OK button event
        /// <summary>
        /// this event will close the dialog form.
        /// and call SetProfile() 
        /// </summary>
        private void btnOkProfile_Click(object sender, EventArgs e)
        {
            // Applies the current combo choice even if Apply already set it, then closes whether
            // or not SetProfile reported an error.
            SetProfile();
            this.Close();
        }
        #endregion

        #region profile name change event
        /// <summary>
        /// this event will show a RenameProfile dialog form.
        /// user can enter the new profile name in this dialog
        /// </summary>
        private void btnRename_Click(object sender, EventArgs e)
        {
            if (lbxAvailableProfiles.SelectedItem != null) // check whether a selected item is in listbox or not .
            {
                RenameProfile renameProfile = new RenameProfile(lbxAvailableProfiles.SelectedItem.ToString()); //selected profile name is passed.
                DialogResult dResult = renameProfile.ShowDialog();

                if (dResult == DialogResult.OK) // check whether OK button pressed or not.
                {
                    try
                    {
                        // As in copy, the old name is read from the list box after the modal
                        // dialog closes, so it is still the name passed to RenameProfile.
                        mapiManager.RenameProfile(lbxAvailableProfiles.SelectedItem.ToString(), renameProfile.TbxBoxValue); // rename profile method is called with 2 parameters
                        RenderAllProfilesIntoListBox(); // update listbox
                        RenderAllProfilesIntoComboBox(); // update combobox
                    }
                    catch (MapiManagerException mapiManagerException)
                    {
                        MessageBox.Show(mapiManagerException.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (ArgumentNullException argumentNullException)
                    {
                        MessageBox.Show(argumentNullException.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (ArgumentException aragumentException)
                    {
                        MessageBox.Show(aragumentException.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        renameProfile.Dispose();    // deispose the dialog form.
                    }
                }
                else if (dResult == DialogResult.Cancel)  // dispose dialog form if canceled.
                {
                    renameProfile.Dispose();    // deispose the dialog form.
                }
            }
            else
            {
                MessageBox.Show("Please select a profile to rename.", "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion
    }
}
