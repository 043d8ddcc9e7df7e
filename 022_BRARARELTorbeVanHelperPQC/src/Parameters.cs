/*
 * Keeps a cache of controller parameter values and user edits, and exposes it row by row to a page
 * that lists one group's parameters at the current access level. Values are read lazily from the
 * device. They are edited through a modal dialog or loaded from a CSV file, which marks the entry
 * dirty and flags its group, and are then written back all at once or in batches driven by a
 * progress dialog. InitParameterPage must run before RefreshPage or any row accessor, and row
 * indexes point into groupParamList, which RefreshPage rebuilds. The three progress dialogs (file
 * save, commit, settings save) are state machines that advance one step per status poll, and their
 * state lives in static fields shared by every instance.
 */
using System;
using System.Windows.Forms; // for OpenFileDialog
using BRARAREL.Common;
using BRARAREL.Common.Base;
using System.IO; // for file
using System.Collections.Generic;
using BRARAREL.Common.PopupMessage;
using System.Linq;
using System.Threading.Tasks;
using BRARAREL.TorbeVan.Helper.RTEnetActuator;

namespace BRARAREL.TorbeVan.Helper.PQC
{
    public class Parameters : DclHelper
    {
        /// <summary>
        /// One cache entry per parameter instance. The value is null until it is read from the
        /// device, or after RefreshPage drops an unedited value, and dirty is true while the value
        /// holds an edit not yet written to the device.
        /// </summary>
        private class pendingValues_t
        {
            public int? value;
            public bool dirty;

            public pendingValues_t()
            {
                value = null;
                dirty = false;
            }
        }
        /// <summary>
        /// The group shown on the page; it starts as Status and changes only through
        /// SetSelectedGroup.
        /// </summary>
        private TciParameterList.TciParamGroup currentGroup;
        /// <summary>
        /// Instances of the current group that are visible at the current access level. A row index
        /// used by the accessors below is a position in this array, so it is valid only until the
        /// next RefreshPage.
        /// </summary>
        private int[] groupParamList;
        /// <summary>
        /// Keyed by parameter instance and filled once with every instance in InitParameterPage. No
        /// entries are added or removed later, which keeps the positions used by ElementAt in the
        /// progress loops stable between polls.
        /// </summary>
        private Dictionary<int, pendingValues_t> pendingValues;
        /// <summary>
        /// Indexed by group position as returned by GroupIndexByEnum, parallel to
        /// GroupEnumChoiceList; an entry is true when that group holds at least one edit not yet
        /// written.
        /// </summary>
        private bool[] dirtyGroup;
        /// <summary>
        /// Instances whose dirty values are never written by PerformCommit or GetCommitProgress;
        /// their dirty flags are still cleared.
        /// </summary>
        private int[] excludedFromCommit = new int[] { 1, 4, 5 };

        private const int ParamCmdInstance = 1;
        private const int SaveCommand = 9;
        private const int IdleCommand = 1;
        private const int ParamStateInstance = 287;
        private const int ParamInitFinish = 12;

        /// <summary>
        /// Chosen by GetParamFilePath and used later by CheckParamFileOverwrite, LoadFromFile and
        /// the Save step of the file-save dialog. It is static, so all instances share the last
        /// chosen path.
        /// </summary>
        private static string paramFilePath = "";

        /// <summary>
        /// State of the file-save dialog: the current step, the next position in pendingValues to
        /// read, the values read so far and the values that need reading. Like the commit and
        /// settings fields below, these are static and shared by all instances.
        /// </summary>
        private static SaveStatus paramSaveStatus = SaveStatus.Init;
        private static int paramSaveReadIndex = 0;
        private static int paramSaveProgressCount = 0;
        private static int paramSaveProgressTotal = 0;

        /// <summary>
        /// State of the commit dialog: the current step, the next position in pendingValues to
        /// visit, the values written so far and the dirty values counted at the start.
        /// </summary>
        private static CommitStatus paramCommitStatus = CommitStatus.Init;
        private static int paramSetIndex = 0;
        private static int paramSetProgressCount = 0;
        private static int paramSetProgressTotal = 0;

        /// <summary>
        /// State of the settings-save dialog; settingsSaveProgressCount is the percentage shown,
        /// stepped by 25 per poll.
        /// </summary>
        private static PQSettingsStatus saveSettingsStatus = PQSettingsStatus.Init;
        private static int settingsSaveProgressCount = 0;
        /// <summary>
        /// Each value is also the index of its text in SaveStatusStrings, so the enum and the array
        /// must keep the same order.
        /// </summary>
        private enum SaveStatus
        {
            Init = 0,
            Read = 1,
            Save = 2,
            Complete = 3,
            Error = 4
        }
        private string SaveProgressHeader = "Saving parameters to file";
        /// <summary>
        /// Entries containing {0} are filled with a whole-number percentage by
        /// FormatReadProgressMsg.
        /// </summary>
        private string[] SaveStatusStrings = new string[]
        {
            "Initialized.",
            "Reading current parameter values from device. {0}% complete",
            "Saving parameter values to file.",
            "Completed.",
            "Communication error.  Save aborted."
       };

        /// <summary>
        /// Indexes CommitStatusStrings the same way SaveStatus indexes SaveStatusStrings.
        /// </summary>
        private enum CommitStatus
        {
            Init = 0,
            Write = 1,
            Complete = 2
        }
        private string CommitProgressHeader = "Writing parameters to device";
        private string[] CommitStatusStrings = new string[]
        {
            "Initialized.",
            "Writing changed parameter values to device. {0}% complete",
            "Completed."
        };

        /// <summary>
        /// Indexes PQSettingsStatusStrings. IsWaitingOnPQSettings relies on Init and Waiting being
        /// the only values below Complete.
        /// </summary>
        private enum PQSettingsStatus
        {
            Init = 0,
            Waiting = 1,
            Complete = 2,
            Failed = 3
        }
        private string PQSettingsProgressHeader = "Saving PQConnect Settings";
        private string[] PQSettingsStatusStrings = new string[]
        {
            "Initiating PQConnect Settings Save.",
            "Waiting on PQConnect Settings Save. {0}% complete",
            "PQConnect Settings Save successful.",
            "PQConnect Settings Save failed.  Please try again."
        };

        /// <summary>
        /// Builds the cache only on the first call, with one clean entry per instance and one clear
        /// flag per group. Later calls leave pending edits and the selected group untouched.
        /// </summary>
        public void InitParameterPage()
        {
            if (pendingValues == null)
            {
                currentGroup = TciParameterList.TciParamGroup.Status;
                pendingValues = new Dictionary<int, pendingValues_t>();
                foreach (int instance in TciParameterList.AllInstances())
                {
                    pendingValues.Add(instance, new pendingValues_t());
                }
                dirtyGroup = new bool[TciParameterList.GroupEnumChoiceList().Length];

                for(int group = 0; group < dirtyGroup.Length; group++)
                {
                    dirtyGroup[group] = false;
                }
            }
        }

        /// <summary>
        /// Drops the cached values of unedited parameters so the next GetParamValue re-reads them
        /// from the device, while dirty entries keep the user's edit. It then rebuilds the row list
        /// for the current group and access level before passing the event to the base class. It
        /// needs InitParameterPage to have run, since it enumerates pendingValues.
        /// </summary>
        public override void RefreshPage(string eventId)
        {
            foreach (KeyValuePair<int, pendingValues_t> pending in pendingValues)
            {
                if (pending.Value.dirty == false)
                {
                    pending.Value.value = null;
                }
            }

            groupParamList = TciParameterList.GroupInstances(currentGroup, GetCurrentAccessLevel());
            base.RefreshPage(eventId);
        }
        /// <summary>
        /// Reads instance 319 and casts it to the access level; when the read yields null the page
        /// falls back to User.
        /// </summary>
        private TciParameterList.TciAccessLevel GetCurrentAccessLevel()
        {
            TciParameterList.TciAccessLevel retVal = TciParameterList.TciAccessLevel.User;
            int? currentLevel = GetDclAttributeIntWithFailure(DclParamId.PARAM_TCI, 319, 0);
            if (currentLevel != null)
            {
                retVal = (TciParameterList.TciAccessLevel)currentLevel;
            }
            return retVal;
        }

        /// <summary>
        /// Reads instance 287 and turns the number into its enumeration text; a failed read (null)
        /// shows "Error". GetSystemStatus and GetContactorStatus follow the same pattern for
        /// instances 288 and 289.
        /// </summary>
        public string GetParameterStatus()
        {
            string retVal = " ";
            int? status = GetDclAttributeIntWithFailure(DclParamId.PARAM_TCI, 287, 0);
            if(status == null)
            {
                retVal = "Error";
            }
            else
            {
                retVal = TciParameterList.GetParamEnumStringByValue(287, (int)status);
            }
            return retVal;
        }

        public string GetSystemStatus()
        {
            string retVal = " ";
            int? status = GetDclAttributeIntWithFailure(DclParamId.PARAM_TCI, 288, 0);
            if (status == null)
            {
                retVal = "Error";
            }
            else
            {
                retVal = TciParameterList.GetParamEnumStringByValue(288, (int)status);
            }
            return retVal;
        }

        public string GetContactorStatus()
        {
            string retVal = " ";
            int? status = GetDclAttributeIntWithFailure(DclParamId.PARAM_TCI, 289, 0);
            if (status == null)
            {
                retVal = "Error";
            }
            else
            {
                retVal = TciParameterList.GetParamEnumStringByValue(289, (int)status);
            }
            return retVal;
        }

        /// <summary>
        /// Adds a "* " prefix to each group that has unwritten edits; for example, a dirty second
        /// group is shown as "* " followed by its name. It indexes dirtyGroup by the same position
        /// as the choice list, so both must have the same length.
        /// </summary>
        public string[] GetGroupChoiceList()
        {
            string[] groupStrings = TciParameterList.GroupEnumChoiceList();
            for(int i = 0; i < groupStrings.Length; i++)
            {
                if (dirtyGroup[i])
                {
                    groupStrings[i] = "* " + groupStrings[i];
                }
            }
            return groupStrings;
        }

        /// <summary>
        /// Returns the position of currentGroup in the choice list, which is the same position used
        /// to index dirtyGroup.
        /// </summary>
        public int GetSelectedGroup()
        {
            return TciParameterList.GroupIndexByEnum(currentGroup);
        }

        /// <summary>
        /// Switching groups rebuilds groupParamList through RefreshPage, so any row index the page
        /// held before now points at the new group's rows.
        /// </summary>
        public void SetSelectedGroup(int value)
        {
            currentGroup = TciParameterList.GroupEnumByIndex(value);
            RefreshPage("ev_TciParamListUpdate");
        }

        /// <summary>
        /// Reports zero rows while the controller is offline, during a communication error, or
        /// before the first RefreshPage, so the page shows an empty table.
        /// </summary>
        public int GetParameterGroupSize()
        {
            if ((IsControllerOnline == false) || (IsCommunicationError() == true))
            {
                return 0;
            }
            if (groupParamList == null)
            {
                return 0;
            }
            return groupParamList.Length;
        }

        /// <summary>
        /// This accessor and the others below return an empty or default value when the index lies
        /// outside groupParamList, instead of throwing.
        /// </summary>
        public string GetParamInstance(int index)
        {
            try
            {
                return groupParamList[index].ToString();
            }
            catch (IndexOutOfRangeException)
            {
                return "";
            }
        }

        public string GetParamName(int index)
        {
            try
            {
                return TciParameterList.GetParamName(groupParamList[index]);
            }
            catch (IndexOutOfRangeException)
            {
                return "";
            }
        }

        public string GetParamLongName(int index)
        {
            try
            {
                return TciParameterList.GetParamLongName(groupParamList[index]);
            }
            catch (IndexOutOfRangeException)
            {
                return "";
            }
        }

        /// <summary>
        /// Loads the cached value lazily: a null entry is read from the device and stored, so later
        /// calls show the cached or edited value without another read. If the read itself returns
        /// null, the entry stays null, an empty string is returned and the next call tries again.
        /// </summary>
        public string GetParamValue(int index)
        {
            string retVal = "";
            try
            {
                if (pendingValues[groupParamList[index]].value == null)
                {
                    pendingValues[groupParamList[index]].value = GetDclAttributeIntWithFailure(DclParamId.PARAM_TCI, groupParamList[index], 0);
                }
                if (pendingValues[groupParamList[index]].value != null)
                {
                    retVal = TciParameterList.FormatParamValue(groupParamList[index], (int)pendingValues[groupParamList[index]].value);
                }
            }
            catch (IndexOutOfRangeException)
            {
            }
            return retVal;

        }

        /// <summary>
        /// Writes only this row's cached value to the device at once and clears its dirty flag. It
        /// then clears the current group's flag when no instance in groupParamList is still dirty;
        /// instances outside groupParamList are not checked. Nothing happens when the value has not
        /// been read yet.
        /// </summary>
        public void SetParameter(int index)
        {
            if (pendingValues[groupParamList[index]].value != null)
            {
                SetDclAttributeInt(
                    DclParamId.PARAM_TCI, 
                    (int)pendingValues[groupParamList[index]].value, 
                    groupParamList[index], 
                    0);
                pendingValues[groupParamList[index]].dirty = false;

                bool isgroupDirty = false;
                foreach( int param in groupParamList)
                {
                    if(pendingValues[param].dirty)
                    {
                        isgroupDirty = true;
                        break;
                    }
                }
                if(!isgroupDirty)
                {
                    dirtyGroup[GetSelectedGroup()] = false;
                }
                SendEvent("ev_TciParamListUpdate");
            }
        }

        public string GetParamUnits(int index)
        {
            try
            {
                return TciParameterList.GetParamUnits(groupParamList[index]);
            }
            catch (IndexOutOfRangeException)
            {
                return "";
            }
        }

        public bool IsParamDefaultDefined(int index)
        {
            try
            {
                return TciParameterList.GetParamDefaultDefined(groupParamList[index]);
            }
            catch(IndexOutOfRangeException)
            {
                return false;
            }
        }

        public string GetParamDefault(int index)
        {
            try
            {
                return TciParameterList.GetParamDefaultValue_Formatted(groupParamList[index]);
            }
            catch (IndexOutOfRangeException)
            {
                return "";
            }
        }

        public bool IsParamRangeDefined(int index)
        {
            try
            {
                return TciParameterList.GetParamRangeDefined(groupParamList[index]);
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
        }

        public string GetParamMinimum(int index)
        {
            try
            {
                return TciParameterList.GetParamMinValue_Formatted(groupParamList[index]);
            }
            catch (IndexOutOfRangeException)
            {
                return "";
            }
        }

        public string GetParamMaximum(int index)
        {
            try
            {
                return TciParameterList.GetParamMaxValue_Formatted(groupParamList[index]);
            }
            catch (IndexOutOfRangeException)
            {
                return "";
            }
        }

        /// <summary>
        /// An out-of-range row counts as read-only, so the page offers no edit for it.
        /// </summary>
        public bool GetParamReadOnly(int index)
        {
            try
            {
                return !TciParameterList.GetParamWriteable(groupParamList[index]);
            }
            catch (IndexOutOfRangeException)
            {
                return true;
            }
        }

        public bool IsParamTypeInt(int index)
        {
            try
            {
                return (TciParameterList.GetParamDisplayType(groupParamList[index]) == TciParameterList.TciDisplayType.Int);
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
        }

        public bool IsParamTypeFloat(int index)
        {
            try
            {
                return (TciParameterList.GetParamDisplayType(groupParamList[index]) == TciParameterList.TciDisplayType.Float);
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
        }

        public bool IsParamTypeEnum(int index)
        {
            try
            {
                return (TciParameterList.GetParamDisplayType(groupParamList[index]) == TciParameterList.TciDisplayType.Enum);
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
        }

        /// <summary>
        /// Signed parameters are stored as 16-bit patterns. InitEditDialog and OnEditDlgOk use this
        /// flag to convert between the pattern and a signed number.
        /// </summary>
        public bool IsParamSigned(int index)
        {
            try
            {
                return (TciParameterList.GetParamSigned(groupParamList[index]));
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
        }

        /// <summary>
        /// True when the row's cache holds an edit not yet written; out-of-range rows count as
        /// clean.
        /// </summary>
        public bool IsParamDirty(int index)
        {
            bool retVal = false;
            try
            {
                retVal = pendingValues[groupParamList[index]].dirty;
            }
            catch (IndexOutOfRangeException)
            {
            }
            return retVal;
        }

        /// <summary>
        /// Returns an anonymous object that carries an icon type and name: a custom icon for dirty
        /// rows and NONE for clean ones.
        /// </summary>
        public Object GetRowDirtyIcon(int index)
        {
            if (IsParamDirty(index))
            {
                return new { IconType = "CUSTOM", IconName = "ra-icon-ide-sm-redundancy-module-a-error" };
            }
            return new { IconType = "NONE", IconName = "NONE" };
        }

        /// <summary>
        /// Scans every cache entry, not just the current group's, and stops at the first dirty one.
        /// </summary>
        public bool DirtyParameters()
        {
            bool retVal = false;
            foreach (pendingValues_t pending in pendingValues.Values)
            {
                if (pending.dirty == true)
                {
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Builds the confirmation text, adding the extra warning line only when a group other than
        /// the selected one has unwritten edits, then shows a Yes/Cancel popup. It returns true
        /// only when the response action is "1". A missing response, or an exception while showing
        /// the popup, is logged and counts as not confirmed.
        /// </summary>
        public async Task<bool> ConfirmCommit()
        {
            bool ret = false;
            string popupTitle = "Parameter Set";
            string msg1 = "This will write ALL changed parameters directly to the device.\n";
            string msg2 = "There are changes in other parameter groups that will also be written.\n";
            string msg3 = "Do you want to continue?";
            string confirmMsg = null;
            bool otherDirty = false;
            for (int i = 0; i < dirtyGroup.Length; i++)
            {
                if (dirtyGroup[i] && i != GetSelectedGroup())
                {
                    otherDirty = true;
                    break;
                }
            }
            if (otherDirty)
            {
                confirmMsg = msg1 + msg2 + msg3;
            }
            else
            {
                confirmMsg = msg1 + msg3;
            }
            try
            {
                PopupMessageBaseRequest request = new RequestYesCancel(Session.SessionId, popupTitle, confirmMsg, "warn");
                PopupMessageResponse response = await Session.SendDialogRequest(request);
                if (response != null && response.Action.Equals("1"))
                {
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                logger.Error("Error When Showing popup Dialog", ex);
            }
            return ret;
        }

        /// <summary>
        /// Same flow as ConfirmCommit with discard wording; the caller decides whether to run
        /// PerformDiscard when it returns true.
        /// </summary>
        public async Task<bool> ConfirmDiscard()
        {
            bool ret = false;
            string popupTitle = "Discard Changes";
            string msg1 = "This will discard ALL changed parameters and reload values from the device.\n";
            string msg2 = "There are changes in other parameter groups that will also be discarded.\n";
            string msg3 = "Do you want to continue?";
            string confirmMsg = null;
            bool otherDirty = false;
            for (int i = 0; i < dirtyGroup.Length; i++)
            {
                if (dirtyGroup[i] && i != GetSelectedGroup())
                {
                    otherDirty = true;
                    break;
                }
            }
            if (otherDirty)
            {
                confirmMsg = msg1 + msg2 + msg3;
            }
            else
            {
                confirmMsg = msg1 + msg3;
            }
            try
            {
                PopupMessageBaseRequest request = new RequestYesCancel(Session.SessionId, popupTitle, confirmMsg, "warn");
                PopupMessageResponse response = await Session.SendDialogRequest(request);
                if (response != null && response.Action.Equals("1"))
                {
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                logger.Error("Error When Showing popup Dialog", ex);
            }
            return ret;
        }
        /// <summary>
        /// Counts the dirty entries that hold a value across all groups and returns the text "True"
        /// when there are more than 20. For example, 21 edits give "True" and 20 give "False".
        /// </summary>
        public string IsCommitSizeLarge()
        {
            string retVal = "False";
            int paramCount = 0;
            foreach (pendingValues_t value in pendingValues.Values)
            {
                if (value.dirty && value.value != null)
                {
                    paramCount++;
                }
            }
            if (paramCount > 20)
            {
                retVal = "True";
            }
            return retVal;
        }
        /// <summary>
        /// Writes every dirty, loaded value in one pass without a progress dialog, skipping the
        /// instances in excludedFromCommit. Every entry's dirty flag is cleared, skipped ones
        /// included. All group flags are then cleared, and RefreshPage drops the now-clean cached
        /// values so they are re-read from the device.
        /// </summary>
        public void PerformCommit()
        {
            foreach (KeyValuePair<int, pendingValues_t> value in pendingValues)
            {
                if (excludedFromCommit.Contains(value.Key) == false)
                {
                    if (value.Value.dirty)
                    {
                        if (value.Value.value != null)
                        {
                            SetDclAttributeInt(
                                DclParamId.PARAM_TCI,
                                (int)value.Value.value,
                                value.Key,
                                0);
                        }
                    }
                }
                value.Value.dirty = false;
            }

            for(int i = 0; i < dirtyGroup.Length; i++)
            {
                dirtyGroup[i] = false;
            }
            RefreshPage("ev_TciParamListUpdate");
        }

        /// <summary>
        /// Only clears flags. RefreshPage then sets every cached value to null because none is
        /// dirty, so every row reloads from the device on its next read.
        /// </summary>
        public void PerformDiscard()
        {

            foreach (pendingValues_t value in pendingValues.Values)
            {
                value.dirty = false;
            }

            for (int i = 0; i < dirtyGroup.Length; i++)
            {
                dirtyGroup[i] = false;
            }
            RefreshPage("ev_TciParamListUpdate");
        }
        /// <summary>
        /// Shows a file dialog and stores the chosen path in paramFilePath; checkExists lets the
        /// same dialog either require an existing file or accept a new name. It returns false and
        /// keeps the old path when the user cancels.
        /// </summary>
        public bool GetParamFilePath(bool checkExists)
        {
            bool retVal = false;
            using (OpenFileDialog saveFileDialog = new OpenFileDialog())
            {
                // A lone backslash starts the dialog at the root of the current drive.
                saveFileDialog.InitialDirectory = "\\";
                saveFileDialog.Filter = "TCI Parameter Files (*.csv)|*.csv|All files (*.*)|*.*";
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.CheckFileExists = checkExists;
                saveFileDialog.ShowHelp = false;
                saveFileDialog.Title = "Select Parameter Settings File";
                saveFileDialog.AddExtension = true;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    paramFilePath = saveFileDialog.FileName;
                    retVal = true;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Asks before overwriting only when the file at paramFilePath already exists. A new file
        /// returns true without a popup, and a Cancel or a missing response returns false.
        /// </summary>
        public async Task<bool> CheckParamFileOverwrite()
        {
            bool ret = false;
            if (File.Exists(paramFilePath))
            {
                string strTitle = "Overwrite warning";
                string strMessage = "The parameter setting file exists. \nDo you want to overwrite the current file?";
                PopupMessageBaseRequest request = new RequestYesCancel(Session.SessionId, strTitle, strMessage, "warn");
                PopupMessageResponse response = await Session.SendDialogRequest(request);
                if (response != null && response.Action.Equals("1"))
                {
                    ret = true;
                }
            }
            else
            {
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// Reads each line as address,name,value, the same layout the Save step writes. A writeable
        /// parameter gets the value as a dirty edit and its group is flagged, so nothing reaches
        /// the device until a commit. A read-only parameter is skipped silently. A lookup that
        /// throws KeyNotFoundException is logged with the line's name column, and that line is
        /// skipped. A line with fewer than three fields shows a warning and stops the reading,
        /// while edits from earlier lines stay pending. Text that Convert.ToInt32 cannot parse
        /// throws out of the method.
        /// </summary>
        public void LoadFromFile(string updateEvent)
        {
            using (StreamReader reader = new StreamReader(paramFilePath))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] lineItems = line.Split(',');
                    if(lineItems.Length < 3)
                    {
                        PopupWarningDialog("Parameter File Error", "Invalid parameter settings file.");
                        break;
                    }
                    int MBusAddress = Convert.ToInt32(lineItems[0]);
                    int value = Convert.ToInt32(lineItems[2]);
                    try
                    {
                        int instance = TciParameterList.GetParamInstanceByMbusAddress(MBusAddress);
                        if (TciParameterList.GetParamWriteable(instance))
                        {
                            pendingValues[instance].value = value;
                            pendingValues[instance].dirty = true;
                            dirtyGroup[TciParameterList.GroupIndexByEnum(TciParameterList.GetParamGroup(instance))] = true;
                        }
                    }
                    catch(KeyNotFoundException)
                    {
                        logger.Warn("Invalid parameter file entry for Modbus Address "+ MBusAddress + " param "+lineItems[1]);
                    }
                }
            }
            // Raised once, after the whole file, so the page redraws the rows and the group
            // markers.
            SendEvent(updateEvent);
        }

        public string DummyInput
        {
            // A dummy control to allow for hidden display items on UI
            get { return ""; }
            set { }
        }

        /// <summary>
        /// This method and the next three route by dialog type: "FileSave", "Commit" or
        /// "SavePQSettings". Any other type does nothing, or returns an empty string or false.
        /// </summary>
        public void InitProgressDialog(string dlgType, string updateEvent)
        {
            switch (dlgType)
            {
                case "FileSave":
                    InitSaveProgressDialog(updateEvent);
                    break;
                case "Commit":
                    InitCommitProgressDialog(updateEvent);
                    break;
                case "SavePQSettings":
                    InitPQSettingsProgressDialog(updateEvent);
                    break;
            }
        }

        public string GetProgressHeader(string dlgType)
        {
            string retVal = "";
            switch (dlgType)
            {
                case "FileSave":
                    retVal = SaveProgressHeader;
                    break;
                case "Commit":
                    retVal = CommitProgressHeader;
                    break;
                case "SavePQSettings":
                    retVal = PQSettingsProgressHeader;
                    break;
            }
            return retVal;
        }

        public string GetProgressStatus(string dlgType, string updateEvent)
        {
            string retVal = "";
            switch (dlgType)
            {
                case "FileSave":
                    retVal = GetSaveProgress(updateEvent);
                    break;
                case "Commit":
                    retVal = GetCommitProgress(updateEvent);
                    break;
                case "SavePQSettings":
                    retVal = GetPQSettingsProgress(updateEvent);
                    break;
            }
            return retVal;
        }

        public bool IsProgressWaiting(string dlgType)
        {
            bool retVal = false;
            switch (dlgType)
            {
                case "FileSave":
                    retVal = IsWaitingOnSave();
                    break;
                case "Commit":
                    retVal = IsWaitingOnCommit();
                    break;
                case "SavePQSettings":
                    retVal = IsWaitingOnPQSettings();
                    break;
            }
            return retVal;
        }
        public void OnProgressButton(string dlgType)
        {
            switch (dlgType)
            {
                case "FileSave":
                    OnSaveOkButton();
                    break;
                case "Commit":
                    OnCommitOkButton();
                    break;
                case "SavePQSettings":
                    OnPQSettingsOkButton();
                    break;
            }
        }

        /// <summary>
        /// The total is the number of entries not yet cached, because only those are read from the
        /// device; for example, 300 instances with 40 already loaded give a total of 260. Setting
        /// the state to Init makes the next GetSaveProgress poll start reading from the first
        /// entry.
        /// </summary>
        public void InitSaveProgressDialog(string updateEvent)
        {
            paramSaveProgressTotal = 0;
            foreach (pendingValues_t value in pendingValues.Values)
            {
                if (value.value == null)
                {
                    paramSaveProgressTotal++;
                }
            }
            paramSaveProgressCount = 0;
            paramSaveStatus = SaveStatus.Init;
            SendEvent(updateEvent);
        }

        /// <summary>
        /// Computes an integer percentage; for example, 7 of 30 read gives 700 / 30 = 23. With
        /// nothing to read it shows 0 instead of dividing by zero.
        /// </summary>
        private string FormatReadProgressMsg(string msg)
        {
            if (paramSaveProgressTotal > 0)
            {
                return string.Format(msg, paramSaveProgressCount * 100 / paramSaveProgressTotal);
            }
            return string.Format(msg, 0);
        }

        /// <summary>
        /// Advances the save one step per poll and returns the text to show. The Init step only
        /// resets the read position. Each Read poll fetches up to 20 missing values, so a total of
        /// 45 takes three polls (20, 20 and 5) before the state moves to Save. A value that still
        /// reads as null switches the state to Error and stops the loop at that entry. Save writes
        /// the file, Complete and Error repeat their text, and every poll sends updateEvent so the
        /// dialog polls again.
        /// </summary>
        public string GetSaveProgress(string updateEvent)
        {
            string retVal = "";
            switch (paramSaveStatus)
            {
                case SaveStatus.Init:
                    paramSaveStatus = SaveStatus.Read;
                    paramSaveReadIndex = 0;
                    retVal = FormatReadProgressMsg(SaveStatusStrings[(int)paramSaveStatus]);
                    break;
                case SaveStatus.Read:
                    int readCount = 0;
                    // Entries that already hold a value are stepped over without counting toward
                    // the 20-read limit, so one poll may pass many entries.
                    while ((paramSaveReadIndex < pendingValues.Count) && (readCount < 20))
                    {
                        if (pendingValues.ElementAt(paramSaveReadIndex).Value.value == null)
                        {
                            readCount++;
                            pendingValues.ElementAt(paramSaveReadIndex).Value.value = GetDclAttributeIntWithFailure(
                                DclParamId.PARAM_TCI,
                                (int)pendingValues.ElementAt(paramSaveReadIndex).Key,
                                0);
                            paramSaveProgressCount++;
                            if (pendingValues.ElementAt(paramSaveReadIndex).Value.value == null)
                            {
                                paramSaveStatus = SaveStatus.Error;
                                retVal = SaveStatusStrings[(int)paramSaveStatus];
                                // Leaves the while loop; paramSaveReadIndex stays on the entry
                                // whose read failed.
                                break;
                            }
                        }
                        paramSaveReadIndex++;
                    }
                    if (paramSaveStatus != SaveStatus.Error)
                    {
                        if (paramSaveReadIndex == pendingValues.Count)
                        {
                            paramSaveStatus = SaveStatus.Save;
                            retVal = SaveStatusStrings[(int)paramSaveStatus];
                        }
                        else
                        {
                            retVal = FormatReadProgressMsg(SaveStatusStrings[(int)paramSaveStatus]);
                        }
                    }
                    break;
                case SaveStatus.Save:
                    // Overwrites the file with one address,name,value line per instance that has a
                    // nonzero Modbus address. Since the Read step filled every cache entry, a
                    // dirty entry's line carries the pending edit rather than the device value.
                    using (StreamWriter writer = new StreamWriter(paramFilePath, false))
                    {
                        foreach (int instance in TciParameterList.AllInstances())
                        {
                            if (TciParameterList.GetParamMbusAddress(instance) != 0)
                            {
                                string resultLine = TciParameterList.GetParamMbusAddress(instance).ToString() +
                                    "," + TciParameterList.GetParamName(instance) + "," + pendingValues[instance].value.ToString();
                                writer.WriteLine(resultLine);
                            }
                        }
                    }
                    paramSaveStatus = SaveStatus.Complete;
                    retVal = SaveStatusStrings[(int)paramSaveStatus];
                    break;
                case SaveStatus.Complete:
                case SaveStatus.Error:
                    retVal = SaveStatusStrings[(int)paramSaveStatus];
                    break;
            }
            SendEvent(updateEvent);
            return retVal;
        }
        /// <summary>
        /// Every state except Complete and Error counts as waiting.
        /// </summary>
        public bool IsWaitingOnSave()
        {
            return (paramSaveStatus != SaveStatus.Complete) && (paramSaveStatus != SaveStatus.Error);
        }
        
        /// <summary>
        /// Resetting to Init lets the next save dialog start from the beginning; without it, the
        /// static state would still read Complete.
        /// </summary>
        public void OnSaveOkButton()
        {
            paramSaveStatus = SaveStatus.Init;
            Session7.CloseModal();
        }


        /// <summary>
        /// Uses the number of dirty entries that hold a value as the progress total, then resets so
        /// the next GetCommitProgress poll starts at the first entry.
        /// </summary>
        public void InitCommitProgressDialog(string updateEvent)
        {
            paramSetProgressTotal = 0;
            foreach (pendingValues_t value in pendingValues.Values)
            {
                if ((value.value != null) && (value.dirty == true))
                {
                    paramSetProgressTotal++;
                }
            }
            paramSetProgressCount = 0;
            paramCommitStatus = CommitStatus.Init;
            SendEvent(updateEvent);
        }

        /// <summary>
        /// Same integer percentage as the save dialog; for example, 15 of 40 written gives 1500 /
        /// 40 = 37.
        /// </summary>
        private string FormatCommitProgressMsg(string msg)
        {
            if (paramSetProgressTotal > 0)
            {
                return string.Format(msg, paramSetProgressCount * 100 / paramSetProgressTotal);
            }
            return string.Format(msg, 0);
        }

        /// <summary>
        /// Writes dirty values in batches of at most 20 per poll. The Init step resets the
        /// position, and the Write step continues from paramSetIndex until every entry has been
        /// visited, so 45 dirty values take three Write polls. Excluded, unloaded and clean entries
        /// cost no write, but every visited entry has its dirty flag cleared. When the last entry
        /// has been visited, all group flags are cleared and the state becomes Complete; each poll
        /// sends updateEvent.
        /// </summary>
        public string GetCommitProgress(string updateEvent)
        {
            string retVal = "";
            switch (paramCommitStatus)
            {
                case CommitStatus.Init:
                    paramCommitStatus = CommitStatus.Write;
                    paramSetIndex = 0;
                    retVal = FormatCommitProgressMsg(CommitStatusStrings[(int)paramCommitStatus]);
                    break;
                case CommitStatus.Write:
                    int writeCount = 0;
                    while ((paramSetIndex < pendingValues.Count) && (writeCount < 20))
                    {
                        if (excludedFromCommit.Contains(pendingValues.ElementAt(paramSetIndex).Key) == false)
                        {
                            if (pendingValues.ElementAt(paramSetIndex).Value.value != null)
                            {
                                if (pendingValues.ElementAt(paramSetIndex).Value.dirty)
                                {
                                    writeCount++;
                                    SetDclAttributeInt(
                                        DclParamId.PARAM_TCI,
                                        (int)pendingValues.ElementAt(paramSetIndex).Value.value,
                                        pendingValues.ElementAt(paramSetIndex).Key,
                                        0);
                                    paramSetProgressCount++;
                                }
                            }
                        }
                        pendingValues.ElementAt(paramSetIndex).Value.dirty = false;
                        paramSetIndex++;
                    }
                    // Completion is judged by position in pendingValues, not by
                    // paramSetProgressCount.
                    if (paramSetIndex == pendingValues.Count)
                    {
                        for (int i = 0; i < dirtyGroup.Length; i++)
                        {
                            dirtyGroup[i] = false;
                        }
                        paramCommitStatus = CommitStatus.Complete;
                        retVal = CommitStatusStrings[(int)paramCommitStatus];
                    }
                    else
                    {
                        retVal = FormatCommitProgressMsg(CommitStatusStrings[(int)paramCommitStatus]);
                    }
                    break;
                case CommitStatus.Complete:
                    retVal = CommitStatusStrings[(int)paramCommitStatus];
                    break;
            }
            SendEvent(updateEvent);
            return retVal;
        }
        /// <summary>
        /// Returns false only after the Write step has visited every entry.
        /// </summary>
        public bool IsWaitingOnCommit()
        {
            return (paramCommitStatus != CommitStatus.Complete);
        }
        /// <summary>
        /// Resets the commit state and refreshes, so the written values are dropped from the cache
        /// and re-read from the device.
        /// </summary>
        public void OnCommitOkButton()
        {
            paramCommitStatus = CommitStatus.Init;
            paramSetProgressCount = 0;
            Session7.CloseModal();
            RefreshPage("ev_TciParamListUpdate");
        }

        /// <summary>
        /// Starts the settings save at 0 percent; the command is sent on the first poll, not here.
        /// </summary>
        public void InitPQSettingsProgressDialog(string updateEvent)
        {
            settingsSaveProgressCount = 0;
            saveSettingsStatus = PQSettingsStatus.Init;
            SendEvent(updateEvent);
        }

        private string FormatPQSettingsProgressMsg(string msg)
        {
            return string.Format(msg, settingsSaveProgressCount);
        }
        /// <summary>
        /// The Init poll writes value 9 to instance 1 and moves to Waiting. Each Waiting poll adds
        /// 25 percent, so the fourth poll shows 100 and then checks the device: the save counts as
        /// Complete when instance 1 reads back 1 or instance 287 reads 12, and as Failed otherwise.
        /// The final text appears on the next poll, and later polls repeat it until
        /// OnPQSettingsOkButton resets the state.
        /// </summary>
        public string GetPQSettingsProgress(string updateEvent)
        {
            string retVal = "";
            switch (saveSettingsStatus)
            {
                case PQSettingsStatus.Init:
                    SetDclAttributeInt(DclParamId.PARAM_TCI, SaveCommand, ParamCmdInstance, 0);
                    saveSettingsStatus = PQSettingsStatus.Waiting;
                    retVal = PQSettingsStatusStrings[(int)saveSettingsStatus];
                    break;
                case PQSettingsStatus.Waiting:
                    settingsSaveProgressCount += 25;
                    retVal = FormatPQSettingsProgressMsg(PQSettingsStatusStrings[(int)saveSettingsStatus]);
                    if (settingsSaveProgressCount >= 100)
                    {
                        // Command 1 is Idle, if we read command 1 back then  software is idle.
                        // This can never occur with Command 9 save active functions
                        if (GetDclAttributeInt(DclParamId.PARAM_TCI, ParamCmdInstance, 0) == IdleCommand)
                        {
                            saveSettingsStatus = PQSettingsStatus.Complete;
                        }
                        // State 12 is Init finish - the init function may stuck waiting for EQM to respond
                        // State 12 can always be reached after command 9 assuming the PQC tries to save data.
                        else if (GetDclAttributeInt(DclParamId.PARAM_TCI, ParamStateInstance, 0) == ParamInitFinish)
                        {
                            saveSettingsStatus = PQSettingsStatus.Complete;
                        }
                        else
                        {
                            saveSettingsStatus = PQSettingsStatus.Failed;
                        }
                    }
                    break;
                case PQSettingsStatus.Complete:
                case PQSettingsStatus.Failed:
                    retVal = PQSettingsStatusStrings[(int)saveSettingsStatus];
                    break;
            }
            SendEvent(updateEvent);
            return retVal;
        }
        /// <summary>
        /// Init and Waiting are the only values below Complete, so both Complete and Failed end the
        /// wait.
        /// </summary>
        public bool IsWaitingOnPQSettings()
        {
            return (saveSettingsStatus < PQSettingsStatus.Complete);
        }
        /// <summary>
        /// Resets the percentage and the state so the next settings save sends the command again.
        /// </summary>
        public void OnPQSettingsOkButton()
        {
            saveSettingsStatus = PQSettingsStatus.Init;
            settingsSaveProgressCount = 0;
            Session7.CloseModal();
        }

        /// <summary>
        /// Working copy for the edit dialog: the raw integer for number parameters, the choice
        /// position for enumerations, and the row being edited.
        /// </summary>
        private int dlgPendingValue;
        private int dlgPendingEnumIndex;
        private int dlgParamIndex;
        /// <summary>
        /// Needs the row's cache entry to hold a value, because a null value fails the conversion.
        /// For a signed parameter, the (short) cast turns the stored 16-bit pattern into a signed
        /// number; for example, 65535 becomes -1. Every dialog method reuses the stored row index,
        /// so groupParamList must not change while the dialog is open.
        /// </summary>
        public void InitEditDialog(int index)
        {
            dlgParamIndex = index;
            if (IsParamTypeEnum(index))
            {
                dlgPendingEnumIndex = TciParameterList.GetParamEnumIndexByValue(
                    groupParamList[index],
                    (int)pendingValues[groupParamList[index]].value);
            }
            else
            {
                if(IsParamSigned(index))
                {
                    dlgPendingValue = (short)pendingValues[groupParamList[index]].value;
                }
                else
                {
                    dlgPendingValue = (int)pendingValues[groupParamList[index]].value;
                }
            }
        }
        /// <summary>
        /// This accessor and the ones after it read the row saved by InitEditDialog.
        /// </summary>
        public string[] GetDlgParamEnumChoiceList()
        {
            return TciParameterList.GetParamEnumChoiceList(groupParamList[dlgParamIndex]);
        }
        public int GetDlgParamEnumSelect()
        {
            return dlgPendingEnumIndex;
        }
        public void SetDlgParamEnumSelect(int selection)
        {
            dlgPendingEnumIndex = selection;
        }
        public int GetDlgParamMinValueInt()
        {
            return TciParameterList.GetParamMinValue(groupParamList[dlgParamIndex]);
        }
        public int GetDlgParamMaxValueInt()
        {
            return TciParameterList.GetParamMaxValue(groupParamList[dlgParamIndex]);
        }
        /// <summary>
        /// Limits are stored raw and shown scaled; for example, a raw minimum of 50 with scale 0.1
        /// gives 5.0.
        /// </summary>
        public float GetDlgParamMinValueFloat()
        {
            return TciParameterList.GetParamMinValue(groupParamList[dlgParamIndex])
                * TciParameterList.GetParamScale(groupParamList[dlgParamIndex]);
        }
        public float GetDlgParamMaxValueFloat()
        {
            return TciParameterList.GetParamMaxValue(groupParamList[dlgParamIndex])
                * TciParameterList.GetParamScale(groupParamList[dlgParamIndex]);
        }
        public int GetDlgParamValueInt()
        {
            return dlgPendingValue;
        }
        /// <summary>
        /// Shows the raw working value scaled; for example, raw 123 with scale 0.1 shows about
        /// 12.3.
        /// </summary>
        public float GetDlgParamValueFloat()
        {
            return dlgPendingValue * TciParameterList.GetParamScale(groupParamList[dlgParamIndex]);
        }
        public void SetDlgParamValueInt(int value)
        {
            dlgPendingValue = value;
        }
        /// <summary>
        /// Divides by the scale, adds an offset away from zero chosen by the size of the scale, and truncates.
        /// With scale 0.1 and input 12.34, 123.4 + 0.5 gives 123. With scale 2 and input 5, 2.5 +
        /// 0.05 gives 2. With scale 100 and input 250, 2.5 + 0.005 gives 2.
        /// </summary>
        public void SetDlgParamValueFloat(float value)
        {
            float scale = TciParameterList.GetParamScale(groupParamList[dlgParamIndex]);
            float offset = 0;
            if(scale > 10)
            {
                offset = 0.005f;
            }
            else if (scale > 1)
            {
                offset = 0.05f;
            }
            else
            {
                offset = 0.5f;
            }
            dlgPendingValue = (int)((value / scale) + (value < 0 ? -offset : offset));
        }
        /// <summary>
        /// Stores the dialog result as a dirty edit and flags the current group without touching
        /// the device; a commit or SetParameter writes it later. Enumerations convert the choice
        /// position back to its value. Signed values go back to their 16-bit pattern through the
        /// (ushort) cast, the reverse of InitEditDialog; for example, -1 becomes 65535.
        /// </summary>
        public void OnEditDlgOk()
        {
            if (IsParamTypeEnum(dlgParamIndex))
            {
                pendingValues[groupParamList[dlgParamIndex]].value =
                    TciParameterList.GetParamEnumValueByIndex(groupParamList[dlgParamIndex], dlgPendingEnumIndex);
            }
            else
            {
                if(IsParamSigned(dlgParamIndex))
                {
                    pendingValues[groupParamList[dlgParamIndex]].value = (ushort)dlgPendingValue;
                }
                else
                {
                    pendingValues[groupParamList[dlgParamIndex]].value = dlgPendingValue;
                }
            }
            pendingValues[groupParamList[dlgParamIndex]].dirty = true;
            dirtyGroup[GetSelectedGroup()] = true;
            Session7.CloseModal();
            SendEvent("ev_TciParamListUpdate");
        }
        /// <summary>
        /// Closes the dialog and leaves the cache unchanged.
        /// </summary>
        public void OnEditDlgCancel()
        {
            Session7.CloseModal();
        }
    }
}
