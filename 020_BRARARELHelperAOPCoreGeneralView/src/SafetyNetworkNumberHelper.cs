using BRARAREL.Common.Exception;
using BRARAREL.Common.PublicConstants;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Interop.ModuleServicesInterfaces;
using Interop.MODULEDIRECTORYLib;
using Interop.SNNGen;
using BRARAREL.Common.Logging;
using BRARAREL.Common.PopupMessage;
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Helper.AOPCore.Common.Common;
using BRARAREL.Helper.AOPCore.Common.Support;

namespace BRARAREL.Helper.AOPCore.GeneralView
{
    /// <summary>
    /// This class represents the Safety Launcher's Safety Network Number Helper.
    /// </summary>
    public class SafetyNetworkNumberHelper : BaseHelper
    {
        #region private field & variables

        /// <summary>
        /// Logger for SafetyNetworkNumberHelper.
        /// </summary>
        private static readonly Logger logger = Logger.GetLogger(typeof(SafetyNetworkNumberHelper));

        /// <summary>
        /// Stores the object for the generate SNN value.
        /// </summary>
        private ISNNGenerator2 m_snnGenerator;

        /// <summary>
        /// Stores the object for the set SNN value.
        /// </summary>
        private ISafety3 m_safety3;

        /// <summary>
        /// Stores the object for the safety network number.
        /// </summary>
        private AOPCore.Common.Common.SafetyNetworkNumber m_safetyNetworkNumber;

        /// <summary>
        /// Dirty flag to check if any updates by user.
        /// </summary>
        private bool m_dirty = false;

        #endregion private field & variables

        #region public method

        /// <summary>
        /// To initialize Safety Network Number class.
        /// </summary>
        /// <param name="session">Session interface.</param>
        /// <param name="startpointId">Startpoint Id.</param>
        public override void Init(BRARAREL.Common.Interfaces.ISession session, string startpointId)
        {
            base.Init(session, startpointId);

            // get the object for set SNN currently using
            m_safety3 = AOPHelper.Module5 as ISafety3;
            SetSNNLib();

            CheckIfCOMObjectIsNull(m_safety3, typeof(ISafety3));
            CheckIfCOMObjectIsNull(m_snnGenerator, typeof(ISNNGenerator2));

            // instantiate SafetyNetworkNumber
            m_safetyNetworkNumber = new AOPCore.Common.Common.SafetyNetworkNumber(m_snnGenerator, m_safety3);
        }

        /// <summary>
        /// To initialize the input auto filled items of dialog.
        /// </summary>
        private async void InitSNNDialogDisplayValues()
        {
            m_snnGenerator.SetNetworkType(m_safety3.SNNType);

            // Step1: If SafetyNodeAddress is not null, SafetyNodeAddress value is set to the PTID field.
            if (m_safety3.SafetyNodeAddress.Length > 0)
            {
                m_snnGenerator.SetNodeNumber(m_safety3.SafetyNodeAddress);
            }

            // Step2: if SafetyNodeAddress value is invalid, a warning of invalid node number is displayed.
            else if (!CommonInformationHelper.IsModuleOffline)
            {
                var e = new RequestOk(Session.SessionId, "E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.InvalidAddressTitle", base.StringServerManager.GetMessage(StringServerManager.EStringServer.KEY_MSG_NODE_NOT_SET, 29), "info");
                await Session.SendDialogRequest(e).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Processes activity before dialog is open.
        /// </summary>
        public virtual async void BeforeOpenDialog()
        {
            // Initiate dirty flag and other variables for every dialog launch.
            m_safetyNetworkNumber.ResetData();

            if (m_safetyNetworkNumber.IsValidType(m_safety3.SNNType))
            {
                /* 
                 * The logic to start up initialization of display data for Widized Safety Launcher is different from classic. 
                 * For Widized version SNNRead from ActiveX is not called instead OPC from UDC is called and it possesses 
                 * a risk of null reference Exception wherein. 
                 * Hence In  ListenDataChanged we are initializing m_safetyNetworkNumber.CurrentSNN, Before that 
                 * IsTimeBasedStr (which calls DisplayTime -> GenerateDateTimeString -> GetDateTimeString) is called in 
                 * Safety Launcher which initially sets "--/--/---- --:--:--" and when GetDateTimeString is called with 
                 * m_safetyNetworkNumber.CurrentSNN=0, it is Valid rather than dispalying "--/--/---- --:--:--", will show 1970/1/1 0:00:00.
                 * So IsTimeBasedStr returns the initial DateTime Text as 1970/1/1 0:00:00, which should be initial 
                 * DateTime Text as "--/--/---- --:--:--" rather than 1970/1/1 0:00:00.
                 * Hence a separate fuction InitSNNDialogDisplayValues is created to handle the Dialog Display values differently for Widized Safety Launcher.
                 */
                InitSNNDialogDisplayValues();
            }
            else
            {
                logger.Error("Invalid Type:" + m_safety3.SNNType);
            }

            ulong snnValue = System.Convert.ToUInt64((m_safety3.NetworkNumber).ToString(), 16);

            // Initialize ProtectiveTransmission value.
            m_safetyNetworkNumber.InitSNN(snnValue);
            m_snnGenerator.SetSNN(snnValue);

            await RegisterClipboard().ConfigureAwait(false);
        }

        /// <summary>
        /// Keeps watching the change of SNN.
        /// </summary>
        public virtual void ListenDataChanged()
        {
            // We need to keep watching the change by PC Tools.
            ulong newValue = System.Convert.ToUInt64((m_safety3.NetworkNumber).ToString(), 16);
            m_snnGenerator.SetSNN(newValue);
            m_safetyNetworkNumber.CurrentSNN = newValue;

            // We never change the value of PTR
            if (!m_dirty || IsAllDisabled)
            {
                // "X" is a format exceptionally to Active X.
                // clang-format off
                SafetyNetworkNumber = newValue.ToString("X", CultureInfo.InvariantCulture);
                // clang-format on

                m_dirty = false;
            }
        }

        /// <summary>
        /// Sets the SNN data to be utilised to generate SNN Lib instance.
        /// </summary>
        protected virtual void SetSNNLib()
        {
            m_snnGenerator = new SNNGeneratorClass() as ISNNGenerator2;
        }

        /// <summary>
        /// The actual Time Based SNN value for the API platform.
        /// </summary>
        public string TimeBasedStr
        {
            get
            {
                string dateString;
                return !string.Equals(HostIds.RAIDER, Session.HostId, StringComparison.Ordinal) || !AOPCore.Common.Common.Constants.SafetyHelper.ConvertLocalTimeToUTCTime(m_safetyNetworkNumber.TimeBasedStr, out dateString)
                    ? m_safetyNetworkNumber.TimeBasedStr
                    : dateString;
            }
        }

        /// <summary>
        /// Gets and sets the warning message display at the Time based text box.
        /// </summary>
        public string WarningMsg
        {
            get
            {
                return m_safetyNetworkNumber.WarningMsg;
            }

            set
            {
                m_safetyNetworkNumber.WarningMsg = value;
            }
        }

        /// <summary>
        /// Gets the warning message display status at the Time based text box.
        /// </summary>
        /// <returns>If this function returns true, there is some warning message, else no warning message.</returns>
        public bool IsWarningMsgDisplay
        {
            get { return !string.IsNullOrEmpty(WarningMsg); }
        }

        /// <summary>
        /// Gets and sets the manual input value.
        /// </summary>
        public virtual string ManualStr
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    m_safetyNetworkNumber.ManualStr = value;
                    Session.SendEvent("SNN_ManualStr_Changed");
                }
                else
                {
                    FormatSelected = (int)Radiobutton.TimeBased;
                }

                m_dirty = true;
            }

            get
            {
                return m_safetyNetworkNumber.ManualStr;
            }
        }

        /// <summary>
        /// Gets and sets the safety network number.
        /// </summary>
        public virtual string SafetyNetworkNumber
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    try
                    {
                        m_safetyNetworkNumber.SafetyNetworkNumberStr = value;
                        m_dirty = true;
                        Session.SendEvent("SNN_Number_Changed");
                    }
                    catch (FormatException)
                    {
                        logger.Error("Invalid Character was input:" + value);
                    }
                    catch (Exception ex)
                    {
                        logger.Fatal(ex.Message, ex);
                        throw;
                    }
                }
            }

            get
            {
                return m_safetyNetworkNumber.SafetyNetworkNumberStr;
            }
        }

        /// <summary>
        /// Gets the format item of Safety Launch's SNN.
        /// </summary>
        public virtual object FormatItems
        {
            get
            {
                return new List<object>()
                {
                    new Dictionary<string, object>()
                    {
                        { "value", (int)Radiobutton.TimeBased },
                        { "label", "E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.TimeBased" }
                    },
                    new Dictionary<string, object>()
                    {
                        { "value", (int)Radiobutton.ManualInput },
                        { "label", "E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.Manual" }
                    },
                };
            }
        }

        /// <summary>
        /// Get and sets the format selected of Safety Launch's SNN.
        /// </summary>
        public int FormatSelected
        {
            get
            {
                return m_safetyNetworkNumber.FormatSelected;
            }

            set
            {
                m_safetyNetworkNumber.FormatSelected = value;
                if (value == (int)Radiobutton.TimeBased)
                {
                    if (!m_safetyNetworkNumber.IsInitTimeBase)
                    {
                        GenerateSafetyNetworkNumber();
                    }

                    m_safetyNetworkNumber.DisplayTime();
                }
                else
                {
                    m_safetyNetworkNumber.DisplaySNN();
                }

                m_dirty = true;
                Session.SendEvent("SNN_Formart_Changed");
            }
        }

        /// <summary>
        /// Gets and sets the TimeBased button selected state.
        /// </summary>
        public bool IsTimeBased
        {
            get
            {
                return m_safetyNetworkNumber.FormatSelected == (int)Radiobutton.TimeBased;
            }
        }

        /// <summary>
        /// Gets the network type.
        /// </summary>
        /// <returns>It returns network type.</returns>
        public string NetworkType
        {
            get { return "E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E." + m_safetyNetworkNumber.GetNetworkTypeString(); }
        }
        #region clipboard

        /// <summary>
        /// Checks if paste menu is enabled.
        /// </summary>
        private bool m_isPasteDisabled = true;

        /// <summary>
        /// Registers the clipboard.
        /// </summary>
        /// <returns>Returns either true or false.</returns>
        private async Task<bool> RegisterClipboard()
        {
            // Track clipboard changes
            Session12.PRIVADORClipboard.AddEventHandler(TrackClipboardChanges_EventHandler);

            // Check initial data state
            bool isPresent = await Session12.PRIVADORClipboard.GetDataPresent("CF_TEMPEST_SNN_10", null).ConfigureAwait(false)
                || string.Equals(HostIds.RAIDER, Session.HostId, StringComparison.Ordinal);

            // Activate paste menu when there is something in clipboard
            if (isPresent)
            {
                if (m_isPasteDisabled)
                {
                    m_isPasteDisabled = false;
                    Session.SendEvent("Update_PasteStatus");
                }
            }

            return true;
        }
        /// <summary>
        /// This event handler will get triggered when the user copies a SNN.
        /// </summary>
        /// <param name="sender">TrackClipboardChanges_EventHandler sender.</param>
        /// <param name="e">TrackClipboardChanges_EventHandler EventArgs.</param>
        private async void TrackClipboardChanges_EventHandler(object sender, EventArgs e)
        {
            bool isPresent = await Session12.PRIVADORClipboard.GetDataPresent("CF_TEMPEST_SNN_10", null).ConfigureAwait(false);

            // RAIDER clipboard does not support the data format for SNN. It will not find the SNN in RAIDER side.
            // Hence, check for the clipboard text instead if it is sent from other SNN ActiveX control.
            string text = await Session12.PRIVADORClipboard.GetText().ConfigureAwait(false);

            if (!m_isPasteDisabled)
            {
                if (!isPresent || !IsValidText(text))
                {
                    // Disable paste option
                    m_isPasteDisabled = true;
                    Session.SendEvent("Update_PasteStatus");
                }
            }

            if (m_isPasteDisabled)
            {
                if (isPresent || IsValidText(text))
                {
                    // Enable paste option
                    m_isPasteDisabled = false;
                    Session.SendEvent("Update_PasteStatus");
                }
            }
        }

        /// <summary>
        /// Function to generate SNN in clipboard.
        /// </summary>
        public void CopyFunction()
        {
            GetSNN(out uint pdwTimeSNN, out ushort pwDateNWType);

            string dateString;
            if (!GetDateTimeString((ulong)pdwTimeSNN, pwDateNWType, out dateString))
            {
                m_safetyNetworkNumber.GetSNNString((ulong)pdwTimeSNN, pwDateNWType, out dateString);
            }

            // TimeBasedStr or SafetyNetworkNumberStr & DateTimeString
            string displayedText = string.IsNullOrEmpty(dateString) ? TimeBasedStr : $"{m_safetyNetworkNumber.SafetyNetworkNumberStr} ({dateString})";

            // clang-format off
            AOPCore.Common.Common.SafetyNetworkNumber clipboardSNN = new AOPCore.Common.Common.SafetyNetworkNumber((ulong)pdwTimeSNN, pwDateNWType);

            // Put them all in a ClipboardDataObject
            BRARAREL.Common.Clipboard.ClipboardDataObject dataObject = new BRARAREL.Common.Clipboard.ClipboardDataObject();
            dataObject.SetData("CF_TEMPEST_SNN_10", new MemoryStream(AOPCore.Common.Common.Convert.SerializeSNN(clipboardSNN)));
            dataObject.SetData(DataFormats.Text, displayedText);
            dataObject.SetData(DataFormats.UnicodeText, displayedText);

            // Set data object in clipboard
            Session12.PRIVADORClipboard.SetDataObject(dataObject, string.Format("{0} {1}-{2}", "SNN", pdwTimeSNN, pwDateNWType));
            clipboardSNN.Dispose();
            // clang-format on
        }

        /// <summary>
        /// Function to paste the SNN value from clipboard to SNN Launcher.
        /// </summary>
        /// <returns>returns a bool result indicating if the paste operation succeeded or not.</returns>
        public async Task<bool> PasteFunction()
        {
            int index = 0;
            bool pasteSuccess = false;

            // clang-format off
            // If data present in clipboard is CF_TEMPEST_SNN_10.
            if (await Session12.PRIVADORClipboard.GetDataPresent(
                "CF_TEMPEST_SNN_10", VerifySNNFromClipboard).ConfigureAwait(false))
            {
                // Get data consistency from getData function
                object data = await Session12.PRIVADORClipboard.GetData("CF_TEMPEST_SNN_10", ConvertSNNFromClipboard).ConfigureAwait(false);

                /*
                * If playload contains SNN(MemoryStream), retrieves the SNN and sets it to the safety launcher.
                */
                if (data != null && data.GetType() == typeof(MemoryStream))
                {
                    // clang-format on
                    byte[] buffer;
                    using (MemoryStream stream = (MemoryStream)data)
                    {
                        stream.Seek(0, SeekOrigin.Begin);

                        buffer = new byte[stream.Length];
                        while (index < stream.Length)
                        {
                            buffer[index++] = System.Convert.ToByte(stream.ReadByte());
                        }
                    }
                    // clang-format off
                    // Retreive the SNN value from the stream
                    AOPCore.Common.Common.SafetyNetworkNumber receivedSNN = AOPCore.Common.Common.Convert.DeserializeSNN(buffer);
                    // clang-format on

                    // Set TimeBasedStr or SafetyNetworkNumberStr.
                    m_safetyNetworkNumber.SetSNN((ulong)receivedSNN.DwTimeSNN, (uint)receivedSNN.WDateNWType, false);

                    // Return for MetaUIUpdate.
                    Session.SendEvent("SNN_After_Paste");

                    m_dirty = true;
                    pasteSuccess = true;
                }
                else
                {
                    logger.Error("The datatype of variable is invalid.");
                }
            }

            // This block is needed to handle SNN paste from another SNN widget.
            else
            {
                if (await Session12.PRIVADORClipboard.GetDataPresent(DataFormats.Text, null).ConfigureAwait(false) || await Session12.PRIVADORClipboard.GetDataPresent(DataFormats.UnicodeText, null).ConfigureAwait(false))
                {
                    string text = await Session12.PRIVADORClipboard.GetText().ConfigureAwait(false);
                    if (!string.IsNullOrEmpty(text))
                    {
                        try
                        {
                            m_safetyNetworkNumber.SafetyNetworkNumberStr = text;
                            Session.SendEvent("SNN_Number_Changed");
                            m_dirty = true;
                            pasteSuccess = true;
                        }
                        catch (FormatException)
                        {
                            logger.Error("Invalid Character was input:" + text);
                        }
                    }
                }
            }

            //// On failure to paste, show a popup message.
            // The SNN in LiveClipBoard does not contain DateTimeString.
            // The text in LiveClipBoard is the SNN primitive value in Hex string.
            // It does not come with prefix and DateTimeString, hence it throws unrecognized SNN pop-up message.
            // For RAIDER flow, I identify the unrecognized SNN format based on VerifySNNFromClipboard
            // Then I directly calls SafetyNetworkNumberStr to parse the text and set the paste behavior above.
            if (!pasteSuccess && string.Equals(HostIds.RAIDER, Session.HostId, StringComparison.Ordinal))
            {
                RequestOk unrecognizedSnnRequest = new RequestOk(Session.SessionId, "E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.UnrecognizedSNNTitle", "E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.UnrecognizedSNNMessage", "error");
                await Session.SendDialogRequest(unrecognizedSnnRequest).ConfigureAwait(false);
            }

            return pasteSuccess;
        }

        /// <summary>
        /// Verify if clipboard data is in SNN format.
        /// </summary>
        /// <param name="clipboardData">Clipboard data.</param>
        /// <returns>Returns either true for FALSE</returns>
        private static bool VerifySNNFromClipboard(string clipboardData)
        {
            return Regex.Match(clipboardData, "^SNN\\s(\\d{1,10})-(\\d{1,10})$", RegexOptions.None, TimeSpan.FromMilliseconds(200)).Success;
        }

        /// <summary>
        /// Convert clipboard data from string to MemoryStream.
        /// </summary>
        /// <param name="clipboardData">Clipboard data.</param>
        /// <returns>Return the result of MemoryStream contains the old SNN.</returns>
        private static MemoryStream ConvertSNNFromClipboard(string clipboardData)
        {
            byte[] buffer = null;
            var match = Regex.Match(clipboardData, "^SNN\\s(\\d{1,10})-(\\d{1,10})$", RegexOptions.None, TimeSpan.FromMilliseconds(200));
            if (match.Success)
            {
                try
                {
                   /* 
                    * In V3.0, Formerly,byte array of SNN contatins 4bytes of Date,Time and NodeNumber with a 2bytes being NWType.
                    * This has been changed with byte array of SNN contatins with 10 bytes with no separation for Date, Time, NWType and NodeNumber => (wDate(2 bytes) + dwTimeSNN(4 bytes) + wNWType (2 bytes) + dwNodeNumber (4bytes))
                    * This will also include placeholders in use, reserved and 0.
                    * For now, Since DateTimeString is not supported by clipboard, I'm retaining the old functionality while bit shifting
                    * only to retrieve the timeSNN and typeSNN as we will need it to call SeSNN in MetaUI.
                    */
                    buffer = new byte[8];
                    byte[] typeArray = BitConverter.GetBytes(uint.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture));
                    BitConverter.GetBytes(uint.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture)).CopyTo(buffer, 0);
                    typeArray.CopyTo(buffer, 4);
                }
                catch (Exception e)
                    when ((e is ArgumentNullException) || (e is FormatException) || (e is OverflowException))
                {
                    buffer = null;
                    logger.Error("Failed to parse from text " + clipboardData, e);
                }
            }
            else
            {
                logger.Error("Text " + clipboardData + " is not match with regular expression ^SNN\\s(\\d{1,10})-(\\d{1,10})$");
            }

            return buffer == null ? null : new MemoryStream(buffer);
        }

        /// <summary>
        /// Gets a value indicating whether paste is disabled.
        /// </summary>
        /// <returns>Returns either true or false.</returns>
        public bool IsPasteDisabled
        {
            get { return m_isPasteDisabled; }
        }

        /// <summary>
        /// Verify if the text contains 0-ffffffffffff_ivalue character only.
        /// </summary>
        /// <param name="text">Proccessing Value.</param>
        /// <returns>Returns either true for FALSE</returns>
        private static bool IsValidText(string text)
        {
            text = text.TrimStart().TrimEnd();
            return !string.IsNullOrEmpty(text)
            && Regex.IsMatch(text, "^[0-9A-Fa-f_]+$", RegexOptions.None, TimeSpan.FromMilliseconds(200))
            && text.Replace("_", string.Empty).Length <= 12;
        }
        #endregion clipboard

        /// <summary>
        /// It generates SNN (Safety Network Number).
        /// </summary>
        public void GenerateSafetyNetworkNumber()
        {
            m_safetyNetworkNumber.GenerateSafetyNetworkNumber();
            m_dirty = true;
            Session.SendEvent("SNN_Generate_Number");
        }

        /// <summary>
        /// Gets performs OK operation.
        /// </summary>
        /// <returns>Returns either true for FALSE</returns>
        public async Task<string> OnOK()
        {
            string ret = "SNN_INVALID";

            // Check for Valid Date for TimeBased Format and Valid Number for Manual Format.
            if ((IsTimeBased && m_safetyNetworkNumber.IsValidTime()) || (!IsTimeBased && m_safetyNetworkNumber.IsValidManual()))
            {
                if (this.SafetyHelper.IsSafetySecured())
                {
                    ret = "SNN_SAFETY_LOCKED";
                }
                else
                {
                    // First, get the TuneStamp.
                    GetSNN(out uint pdwTimeSNN, out ushort pwDateNWType);

                    // clang-format off
                    // No need to matter with OPC result.
                    // In HARD RUN mode, even an authorized person can't change any SNN attribute, so no risk to break security.
                    // TP#30703: TG can't set SNN.
                    // Since there is no way to distingush A person's authorization and application's,
                    // We can't get Authorized status at each MetaUI OK callback.
                    // In the data flow, listendatachange is first triggered after ISafety2.SetSNN, at which time we still
                    // don't refresh IsSetDisabled status and sucessfully reset the DataFile.
                    // TP#30625: [31.0.914] [Tempest SE] Launch SNN: attribute further non-available after pressing OK.
                    // AOPHelper.Module5 must be ISafety2 after Tempest 12.5.
                    if ((AOPHelper.Module5 as IModule6).IsFeatureEnabled((int)MODULE_FEATURE.MODULE_FEATURE_SET_TUNE_STAMP)
                    && (((ulong)pdwTimeSNN) + (((ulong)pwDateNWType) << 32) != m_safetyNetworkNumber.CurrentSNN))
                    {
                        m_safetyNetworkNumber.CurrentSNN = ((ulong)pdwTimeSNN) + (((ulong)pwDateNWType) << 32);
                        m_safety3.NetworkNumber = (m_safetyNetworkNumber.CurrentSNN).ToString("X", CultureInfo.InvariantCulture);

                        // Return for MetaUIUpdate.
                        Session.SendEvent("SNN_OK");
                    }

                    // clang-format off
                    ret = "SNN_SAFETY_UNLOCKED";
                }
            }
            else
            {
                // Shows a popup message to the user to what's wrong with the SNN generated.
                var requestOk = new RequestOk(Session.SessionId, "E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.InvalidNumberTitle", "E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.InvalidNumberMsg", "info");
                await Session.SendDialogRequest(requestOk).ConfigureAwait(false);
            }

            return ret;
        }

        /// <summary>
        /// It is for proposing TUN ID command directly with cliking once.
        /// </summary>
        /// <returns>Returns either true for FALSE</returns>
        public async Task<bool> OnSet()
        {
            bool result = true;

            // clang-format off
            // Get ptr
            GetNodeNumber(m_safety3.SafetyNodeAddress, out uint pdwNodeNumber);
            GetSNN(out uint pdwTimeSNN, out ushort pwDateNWType);

            // Set 
            TUNID tunID = new TUNID() 
            {
                dwNodeNumber = pdwNodeNumber,
                dwTimeSNN = pdwTimeSNN,
                wDateNWType = pwDateNWType,
            };
            string strTunID = Common.Convert.ConvertStructToStr(tunID);
            
            try
            {
                // Set it
                m_safety3.ProposeTUNID(strTunID);

                var requestOk = new RequestYesNo(Session.SessionId, "E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.ConfirmTitle", "E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.ConfirmMsg", "warn", "HelpId");
                PopupMessageBaseResult pushed = await Session.SendDialogRequest(requestOk).ConfigureAwait(true);
                if (pushed.Action == "1")
                {
                    m_safety3.ApplyTUNID(strTunID);
                }
                else
                {
                    // Rollback to SNN.
                    tunID = new TUNID()
                    {
                        dwNodeNumber = pdwNodeNumber,
                        dwTimeSNN = uint.MaxValue,
                        wDateNWType = ushort.MaxValue,
                    };
                    strTunID = Common.Convert.ConvertStructToStr(tunID);
                    m_safety3.ProposeTUNID(strTunID);
                }
            }
            catch (COMException e)
            {
                await MessagesSupport.ShowOkMessage(
                    Session, 
                    "dialog.executionFailed", 
                    e.Message,
                    "error", 
                    HelpFile.GetFullHelpId(e)).ConfigureAwait(true);

                result = false;
            }
            // clang-format on
            return result;
        }

        /// <summary>
        /// Gets the status of Set button.
        /// </summary>
        /// <returns>Returns either true when it's enabled, false when it's disabled.</returns>
        public virtual bool IsSetDisabled
        {
            get { return !m_safety3.CanSetSNN; }
        }

        /// <summary>
        /// Gets the status of All button.
        /// </summary>
        /// <returns>Returns either true when it's enabled, false when it's disabled.</returns>
        public bool IsAllDisabled
        {
            get { return !m_safety3.CanAccess || CommonInformationHelper.IsControllerInHardRunMode || CommonInformationHelper.IsControllerInUnknownMode; }
        }
        #endregion

        #region private method

        /// <summary>
        /// It gets the node number passed.
        /// </summary>
        /// <param name="nodeNumber">dot node number.</param>
        /// <param name="value">node no.</param>
        /// <returns>status of node number.</returns>
        private bool GetNodeNumber(string nodeNumber, out uint value)
        {
            value = 0;
            bool ret = false;

            int num = AOPCore.Common.Common.Convert.SpanIncluding(nodeNumber, "1234567890.");
            if (num == nodeNumber.Length)
            {
                // When dot number, it can't contain any dot '.' and delimiteds
                num = AOPCore.Common.Common.Convert.SpanIncluding(nodeNumber, "1234567890");
                if (m_safetyNetworkNumber.NWType == (uint)NETWORKTYPE.ARCNET || num == nodeNumber.Length)
                {
                    if (m_safetyNetworkNumber.NWType != (uint)NETWORKTYPE.ARCNET)
                    {
                        value = nodeNumber.Length > 0 ? System.Convert.ToUInt32(nodeNumber, CultureInfo.InvariantCulture) : 0;
                        ret = true;
                    }
                    else if (nodeNumber.Length > 0)
                    {
                        ret = true;
                        int cnt = 0;
                        do
                        {
                            // clang-format off
                            int length = AOPCore.Common.Common.Convert.SpanIncluding(nodeNumber, "1234567890");
                            if (length == 0)
                            {
                                nodeNumber = nodeNumber.Substring(1);
                            }
                            else
                            {
                                ulong node = System.Convert.ToUInt64(nodeNumber.Substring(0, length), CultureInfo.InvariantCulture);
                                if (node > 255)
                                {
                                    break;
                                }

                                // Shift previous setting numbers 8 times.
                                value = (uint)((value << 8) + node);
                                nodeNumber = nodeNumber.Substring(length);
                                cnt++;
                            }

                            // clang-format on
                        }
                        while (!string.IsNullOrEmpty(nodeNumber));

                        // in case when only 3 digits when it is given as xxx.xx.xx.xxx
                        if (cnt < 4)
                        {
                            value = 0;
                            ret = false;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// calculates date- time string for the given time base.
        /// </summary>
        /// <param name="dwTime">time.</param>
        /// <param name="wDate">date.</param>
        /// <param name="csDateTime">out parameter.</param>
        /// <returns>whether the date- time string is formed or not.</returns>
        private bool GetDateTimeString(ulong dwTime, ushort wDate, out string csDateTime)
        {
            csDateTime = string.Empty;

            bool ret = true;
            if (wDate < 11688 || dwTime >= 86400000)
            {
                ret = false;
            }
            else
            {
                m_snnGenerator.GetDateTimeString((uint)dwTime, wDate, ref csDateTime);
            }

            return ret;
        }

        /// <summary>
        /// Gets the SNN (Safety Network Number).
        /// </summary>
        /// <param name="pdwTimeSNN">obtained time.</param>
        /// <param name="pwDateNWType">time and year format.</param>
        private void GetSNN(out uint pdwTimeSNN, out ushort pwDateNWType)
        {
            if (IsTimeBased)
            {
                m_safetyNetworkNumber.GetTimeBasedSNN(out pdwTimeSNN, out pwDateNWType);
                return;
            }

            m_safetyNetworkNumber.GetManualSNN(out pdwTimeSNN, out pwDateNWType);
        }
        #endregion

        #region TUNID

#pragma warning disable SA1201
        /* 
        * For passthru, we need to pass an opque object of character [12].
        * Turns out so-called characters are in fact an array of 2 uints and 1 ushort stream as follows.
        */
        [StructLayout(
            LayoutKind.Sequential,
            Pack = 1)]
        internal struct TUNID
        {
            public uint dwTimeSNN;
            public ushort wDateNWType;
            public uint dwNodeNumber;
        }
#pragma warning restore SA1201
        #endregion TUNID

        #region IDispose

        /// <summary>Gets or sets a value indicating whether this instance has been disposed.</summary>
        private bool DisposedValue { get; set; }

        /// <summary>
        /// IDisposable function to release Safety launcher helper's resources.
        /// </summary>
        /// <param name="disposing">If it is true, dispose the managed resource.</param>
        protected override void Dispose(bool disposing)
        {
            logger.Info("Dispose method is called.");
            if (!DisposedValue)
            {
                m_safety3 = null;
                m_snnGenerator = null;

                if (m_safetyNetworkNumber != null)
                {
                    m_safetyNetworkNumber.Dispose();
                }

                if (Session12?.PRIVADORClipboard != null)
                {
                    Session12.PRIVADORClipboard.RemoveEventHandler(this.TrackClipboardChanges_EventHandler);
                }

                this.DisposedValue = true;
            }

            base.Dispose(disposing);
        }
        #endregion IDispose
    }
}
