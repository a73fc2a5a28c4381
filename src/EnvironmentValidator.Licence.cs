using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace RadioControl
{
    /// <summary>
    /// The program's licence. Its text (LicenseData) is a Base64 token: the licence terms followed
    /// by their signature. The terms count only once the signature verifies against the maker's
    /// public key; Validate then checks the program and its environment against them.
    /// </summary>
    internal partial class EnvironmentValidator
    {
        /// <summary>
        /// The maker's public key, which licences are signed with. The project does not hold it, so
        /// no licence verifies and the program stays unlicensed.
        /// </summary>
        private static readonly byte[] VerificationKey = null;

        /// <summary>
        /// The maker's public key token, which a genuine build is signed with. The project does not
        /// hold it either, so an assembly under the expected name never counts as intact.
        /// </summary>
        internal static readonly byte[] ExpectedKeyToken = null;

        /// <summary>
        /// Minutes of use counted for each tick of the trial timer, which ticks every Increment minutes.
        /// </summary>
        internal const int Increment = 1;

        internal FeatureFlags Flags;
        internal ChannelFlags Status = ChannelFlags.Bit0;
        internal Hashtable Errors = new Hashtable();
        internal string KeyName;
        internal string Passphrase;
        internal string ServerUrl;

        private string licenseData;
        private bool initialized;
        private bool isLoaded;
        private bool isDirty;
        private bool suppressSync;
        private ConnectionOption flags;
        private short TrialLimit, floorValue, ceilingValue, spanValue, offsetValue;
        private DateTime expiresAt = DateTime.MaxValue, expiryTime, buildDate;
        private byte[] data, storedMachineId;
        private int intervalMinutes, timerInterval, useGlobalScope;
        private bool useEncryption, allowDeactivation;
        private string monitoredToolNames;
        private AssemblyName expectedAssemblyName;
        private StatusFlags assemblyCheckFlags;
        private Assembly callerAssembly;
        private UsageTracker hitCounter;
        private PersistentSettings clientInfo;
        private ManualResetEvent stopEvent, timerSignal;
        private Thread workerThread, timerThread;
        private ActivationTimer activationTimer, trialTimer;
        private NamedSemaphore logWriter;
        private EventHandler activatedHandler, trialExpiredHandler;

        internal EnvironmentValidator()
        {
        }

        internal EnvironmentValidator(string licenseData, string passphrase)
        {
            LicenseData = licenseData;
            Passphrase = passphrase;
        }

        /// <summary>
        /// The licence text. Setting it drops the terms read from the previous text.
        /// </summary>
        internal string LicenseData
        {
            get => licenseData;
            set
            {
                licenseData = value;
                initialized = false;
                isLoaded = false;
            }
        }

        /// <summary>
        /// The licence token; it also names the licence to the server and to the one-instance check.
        /// </summary>
        internal string ProductId => LicenseData;

        /// <summary>
        /// This program's version, sent with each request to the licence server.
        /// </summary>
        internal string ClientTag => typeof(EnvironmentValidator).Assembly.GetName().Version.ToString();

        internal bool IsLoaded => isLoaded;

        internal bool IsDirty => isDirty;

        internal bool IsActivated => (Status & ChannelFlags.Bit6) == 0;

        internal bool AllowDeactivation => allowDeactivation;

        /// <summary>
        /// Reads the terms from the licence text once: they are taken only when the token's
        /// signature verifies. A failure is kept under Bit2.
        /// </summary>
        internal void EnsureInitialized()
        {
            if (initialized)
                return;
            initialized = true;
            if (ArrayUtil.IsNullOrEmpty(LicenseData))
                return;
            try
            {
                CryptoHelpers.VerifyToken(this, VerificationKey);
            }
            catch (Exception ex)
            {
                Errors[ChannelFlags.Bit2] = ex;
            }
        }

        internal bool Verify()
        {
            EnsureInitialized();
            return IsLoaded;
        }

        /// <summary>
        /// Takes the terms of a licence whose signature has verified.
        /// </summary>
        internal void SetVerifiedPayload(byte[] payload)
        {
            using (BinaryReader reader = new BinaryReader(new MemoryStream(payload), Encoding.UTF8))
            {
                Flags = (FeatureFlags)reader.ReadUInt32();
                flags = (ConnectionOption)reader.ReadInt32();
                TrialLimit = reader.ReadInt16();
                floorValue = reader.ReadInt16();
                ceilingValue = reader.ReadInt16();
                spanValue = reader.ReadInt16();
                offsetValue = reader.ReadInt16();
                expiresAt = DateTime.FromBinary(reader.ReadInt64());
                expiryTime = DateTime.FromBinary(reader.ReadInt64());
                buildDate = DateTime.FromBinary(reader.ReadInt64());
                intervalMinutes = reader.ReadInt32();
                timerInterval = reader.ReadInt32();
                useGlobalScope = reader.ReadInt32();
                assemblyCheckFlags = (StatusFlags)reader.ReadInt32();
                useEncryption = reader.ReadBoolean();
                allowDeactivation = reader.ReadBoolean();
                ServerUrl = reader.ReadString();
                monitoredToolNames = reader.ReadString();
                string assemblyName = reader.ReadString();
                expectedAssemblyName = assemblyName.Length > 0 ? new AssemblyName(assemblyName) : null;
                storedMachineId = reader.ReadBytes(reader.ReadInt32());
                data = reader.ReadBytes(reader.ReadInt32());
            }
            isLoaded = true;
        }

        /// <summary>
        /// True when a verified licence is loaded and no check found anything against it.
        /// </summary>
        internal bool IsValid() => Verify() && CurrentState == ChannelFlags.None;

        internal void EvaluateStatus() => Validate();

        /// <summary>
        /// A licence is needed, and it must not have expired.
        /// </summary>
        private bool CheckPrerequisites() => Verify() && !(HasExpiration && IsExpired());

        private void SetValid(bool valid)
        {
            if (valid)
                Status &= ~ChannelFlags.Bit2;
            else
                Status |= ChannelFlags.Bit2;
        }

        private void NotifyExpired()
        {
            EventHandler handler = trialExpiredHandler;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Stops the timers and the save loop and gives back the one-instance count.
        /// </summary>
        private void Shutdown()
        {
            if (timerSignal != null)
                timerSignal.Set();
            DisposeActivationTimer();
            DisposeTrialTimer();
            CloseLog(true);
        }

        /// <summary>
        /// Ends the expiry watch and everything Shutdown stops.
        /// </summary>
        internal void Release()
        {
            if (stopEvent != null)
                stopEvent.Set();
            Shutdown();
        }

        /// <summary>
        /// Saves a changed licence every timerInterval minutes until Shutdown signals.
        /// </summary>
        private void RunTimerLoop()
        {
            while (!timerSignal.WaitOne(timerInterval * 1000 * 60, false))
                if (IsDirty)
                    Persist();
        }

        /// <summary>
        /// The checked state is blocked when the clock was set back behind the recorded use.
        /// </summary>
        private bool IsBlocked() => Counter.ClockTampered;

        private bool VerifySignature()
        {
            try
            {
                return CryptoHelpers.VerifyToken(this, VerificationKey);
            }
            catch (Exception ex)
            {
                Errors[ChannelFlags.Bit22] = ex;
            }
            return false;
        }

        private static bool VerifyAssemblyFile(string path) => VerifyStrongName(path);

        private byte[] GetMachineFingerprint() => GetMachineId();

        /// <summary>
        /// What the licence's data must be on this machine: the MD5 of the licence token and the
        /// machine identifier.
        /// </summary>
        private byte[] ComputeData() => CryptoHelpers.ComputeHash(new byte[][] { Encoding.UTF8.GetBytes(ProductId), GetMachineId() }, 32771u);

        /// <summary>
        /// A licence key is letters and digits, in groups joined by '-'.
        /// </summary>
        private bool IsKeyFormatValid(string licenseKey) => licenseKey != null && Regex.IsMatch(licenseKey, "^[A-Za-z0-9]+(-[A-Za-z0-9]+)*$");

        private IDictionary GetSection(string name) => ConfigurationManager.GetSection(name) as IDictionary;

        /// <summary>
        /// Takes over the text of a licence that the server handed out, and starts its count afresh.
        /// </summary>
        private void ApplyLicense(EnvironmentValidator license)
        {
            LicenseData = license.LicenseData;
            EnsureInitialized();
            Counter.Reset();
            isDirty = true;
        }

        /// <summary>
        /// The licence text as it travels to and from the server: with a passphrase it is
        /// encrypted with the passphrase's MD5 as the key, then in Base64.
        /// </summary>
        internal string EncodeValue(string value)
        {
            if (ArrayUtil.IsNullOrEmpty(Passphrase))
                return value;
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            using (SymmetricAlgorithm cipher = CreateValueCipher())
                return Convert.ToBase64String(cipher.CreateEncryptor().TransformFinalBlock(bytes, 0, bytes.Length));
        }

        internal string DecodeValue(string value)
        {
            if (ArrayUtil.IsNullOrEmpty(Passphrase) || ArrayUtil.IsNullOrEmpty(value))
                return value;
            byte[] bytes = Convert.FromBase64String(value);
            using (SymmetricAlgorithm cipher = CreateValueCipher())
                return Encoding.UTF8.GetString(cipher.CreateDecryptor().TransformFinalBlock(bytes, 0, bytes.Length));
        }

        private SymmetricAlgorithm CreateValueCipher()
        {
            TripleDES cipher = TripleDES.Create();
            cipher.Key = CryptoHelpers.ComputeHash(Passphrase, 32771u);
            cipher.IV = new byte[8];
            return cipher;
        }

        internal string GetEncodedLicense() => EncodeValue(LicenseData);

        /// <summary>
        /// The licence text and the usage record are kept as files beside the client settings.
        /// </summary>
        private static string StoreFolder => Path.GetDirectoryName(InfoStorePath);

        private byte[] ReadRecord(string name)
        {
            string path = Path.Combine(StoreFolder, name);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        private void WriteRecord(string name, byte[] record)
        {
            Directory.CreateDirectory(StoreFolder);
            File.WriteAllBytes(Path.Combine(StoreFolder, name), record);
        }

        /// <summary>
        /// Reads the saved licence text.
        /// </summary>
        internal void LoadSettings()
        {
            byte[] saved = ReadRecord("licence");
            if (saved != null)
                LicenseData = Encoding.UTF8.GetString(saved);
        }

        /// <summary>
        /// Saves the licence text; false when it could not be written.
        /// </summary>
        internal bool Persist()
        {
            try
            {
                WriteRecord("licence", Encoding.UTF8.GetBytes(LicenseData ?? string.Empty));
                isDirty = false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Saves the usage record, which reports the use to the server.
        /// </summary>
        private bool SyncState() => Counter.SaveState();

        internal byte[] LoadState() => ReadRecord("usage");

        internal void SaveState(byte[] state)
        {
            WriteRecord("usage", state);
            ReportUsage();
        }
    }
}
