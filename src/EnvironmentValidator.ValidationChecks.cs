/*
 * Runs a series of license and environment checks and reports the result as ChannelFlags bits in
 * Status. Validate is the entry point: it resets Status and stops early if the prerequisites fail.
 * Otherwise it may start worker or timer threads, then runs each check enabled in Flags and ORs in
 * one bit for each check that fails. Exceptions from single checks are stored in Errors under the
 * matching bit. Helpers compare a machine id built from the machine name, match tool names through
 * reflection and regex, and find the first non-system assembly on the call stack, which is cached
 * in callerAssembly and then checked for name, version, key token and strong-name signature.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
namespace RadioControl
{
    internal partial class EnvironmentValidator
    {
        /// <summary>
        /// Recomputes the current id and compares it byte by byte with storedMachineId. A length
        /// difference or any differing byte gives false. Any exception, including a null stored id,
        /// is recorded under Bit3 and also gives false, so Validate treats it as a mismatch.
        /// </summary>
        public virtual bool IsMachineMatch()
        {
            try
            {
                // The id is rebuilt on every call, so it follows the current UseEncryption
                // setting. A stored id only matches if it was made with the same setting.
                byte[] array = GetMachineId();
                if (this.storedMachineId.Length != array.Length)
                {
                    return false;
                }
                for (int i = 0; i < this.storedMachineId.Length; i++)
                {
                    if (array[i] != this.storedMachineId[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                this.Errors[ChannelFlags.Bit3] = ex;
                return false;
            }
        }

        /// <summary>
        /// Controls whether GetMachineId hashes the name bytes. Changing it after an id has been
        /// stored makes IsMachineMatch fail from then on.
        /// </summary>
        public bool UseEncryption
        {
            get { return this.useEncryption; }
            set { this.useEncryption = value; }
        }

        /// <summary>
        /// Uses the UTF-8 bytes of the machine name. If reading the name throws, the empty string
        /// is used instead, so the method itself never throws for that reason.
        /// </summary>
        public virtual byte[] GetMachineId()
        {
            string text = string.Empty;
            try
            {
                text = Environment.MachineName;
            }
            catch
            {
            }
            byte[] array = Encoding.UTF8.GetBytes(text);
            if (this.useEncryption)
            {
                // When enabled, the raw name bytes are replaced by the CryptoHelpers.ComputeHash
                // result. The id length then depends on that hash, not on the length of the name.
                array = CryptoHelpers.ComputeHash(array, 32771u);
            }
            return array;
        }

        /// <summary>
        /// Returns the id as Base64, or an empty string when the id is null or empty. For example,
        /// the name "AB" with encryption off gives bytes 0x41 0x42, which encode as "QUI=".
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        public string GetMachineIdString()
        {
            string text = string.Empty;
            byte[] array = this.GetMachineId();
            if (ArrayUtil.IsNullOrEmpty(array))
            {
                return text;
            }
            text = Convert.ToBase64String(array);
            return text;
        }

        /// <summary>
        /// Overridable hook read by Validate before it starts the timer thread. Returning false
        /// stops that thread from ever being created.
        /// </summary>
        internal virtual bool IsTimerSupported()
        {
            return true;
        }

        /// <summary>
        /// Overridable hook read by Validate before it starts the expiry watcher thread. Returning
        /// false stops that thread from ever being created.
        /// </summary>
        internal virtual bool IsWorkerSupported()
        {
            return true;
        }

        /// <summary>
        /// Status is cleared first so bits from an earlier call do not carry over. After the
        /// prerequisite gate, each check runs independently and the method keeps going, so several
        /// failure bits can be set together. The outer catch assigns Bit11 alone rather than ORing
        /// it, which drops every bit set before the exception.
        /// </summary>
        internal ChannelFlags Validate()
        {
            try
            {
                this.Status = ChannelFlags.None;
                // On a failed prerequisite check the method returns with Bit2 only, and none of
                // the later checks run.
                if (!this.CheckPrerequisites())
                {
                    this.Status |= ChannelFlags.Bit2;
                    return this.Status;
                }
                // With Bit8 set, a live, unexpired expiration only starts the expiry watcher
                // thread and skips TryActivate. Otherwise TryActivate runs, and unless it sets
                // Bit6, the timer thread may start and the same expiry condition is tested again.
                if ((this.Flags & FeatureFlags.Bit8) != 0)
                {
                    if (this.IsWorkerSupported() && this.HasExpiration && !this.IsExpired())
                    {
                        this.stopEvent = new ManualResetEvent(false);
                        this.workerThread = new Thread(new ThreadStart(this.WatchExpiry));
                        this.workerThread.Start();
                    }
                    else
                    {
                        this.TryActivate();
                        if ((this.Status & ChannelFlags.Bit6) == 0)
                        {
                            // The timer thread needs a positive timerInterval. A value of zero or
                            // less starts no thread.
                            if (this.IsTimerSupported() && this.IsDirty && this.timerInterval > 0)
                            {
                                this.timerSignal = new ManualResetEvent(false);
                                this.timerThread = new Thread(new ThreadStart(this.RunTimerLoop));
                                this.timerThread.Start();
                            }
                            if (this.IsWorkerSupported() && this.HasExpiration && !this.IsExpired())
                            {
                                this.stopEvent = new ManualResetEvent(false);
                                this.workerThread = new Thread(new ThreadStart(this.WatchExpiry));
                                this.workerThread.Start();
                            }
                        }
                    }
                }
                if (this.IsBlocked())
                {
                    this.Status |= ChannelFlags.Bit18;
                }
                if ((this.Flags & FeatureFlags.Bit17) != 0)
                {
                    this.RefreshStatus();
                }
                if ((this.Flags & FeatureFlags.Bit6) != 0 && !this.IsMachineMatch())
                {
                    this.Status |= ChannelFlags.Bit3;
                }
                // Compares local time with expiryTime using a strict greater-than, so a time
                // exactly equal to expiryTime still passes.
                if ((this.Flags & FeatureFlags.Bit5) != 0 && DateTime.Now > this.expiryTime)
                {
                    this.Status |= ChannelFlags.Bit4;
                }
                // At design time the Bit1 permission is required, and at run time the Bit2
                // permission is required. If the one for the current mode is missing, the same
                // Bit5 is set either way.
                if ((this.Flags & FeatureFlags.Bits1And2) != 0)
                {
                    if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && (this.Flags & FeatureFlags.Bit1) == 0)
                    {
                        this.Status |= ChannelFlags.Bit5;
                    }
                    if (LicenseManager.UsageMode == LicenseUsageMode.Runtime && (this.Flags & FeatureFlags.Bit2) == 0)
                    {
                        this.Status |= ChannelFlags.Bit5;
                    }
                }
                // The counter is refreshed before the limit checks below read it, so they see
                // current values. All three comparisons are strict, so a use count equal to
                // ceilingValue still passes.
                if ((this.Flags & FeatureFlags.MaskB) != 0)
                {
                    this.Counter.Update();
                }
                if ((this.Flags & FeatureFlags.Bit18) != 0 && this.Counter.LimitReached)
                {
                    this.Status |= ChannelFlags.Bit10;
                }
                if ((this.Flags & FeatureFlags.Bit9) != 0 && this.Counter.UseCount > this.ceilingValue)
                {
                    this.Status |= ChannelFlags.Bit7;
                }
                if ((this.Flags & FeatureFlags.Bit10) != 0 && this.Counter.ElapsedSpan > this.spanValue)
                {
                    this.Status |= ChannelFlags.Bit8;
                }
                if ((this.Flags & FeatureFlags.Bit11) != 0 && this.Counter.ElapsedOffset > this.offsetValue)
                {
                    this.Status |= ChannelFlags.Bit9;
                }
                if ((this.Flags & FeatureFlags.Bit13) != 0)
                {
                    try
                    {
                        // The semaphore name joins an embedded string with ProductId. WaitOne with
                        // a zero timeout returns at once. If it returns false, the handle is
                        // closed through CloseLog and Bit12 is set. If it returns true, logWriter
                        // stays open.
                        this.logWriter = new NamedSemaphore(this.useGlobalScope, this.useGlobalScope, EmbeddedStrings.ReadString(310547) + this.ProductId);
                        if (!this.logWriter.WaitOne(0, true))
                        {
                            this.CloseLog(false);
                            this.Status |= ChannelFlags.Bit12;
                        }
                    }
                    catch (Exception ex)
                    {
                        this.CloseLog(false);
                        this.Errors[ChannelFlags.Bit12] = ex;
                        this.Status |= ChannelFlags.Bit12;
                    }
                }
                if ((this.Flags & FeatureFlags.Bit14) != 0)
                {
                    try
                    {
                        // Converts minutes to milliseconds in int arithmetic before the cast. For
                        // example, 5 minutes gives 5*1000*60 = 300000. Values above 35791 minutes
                        // exceed int range before the cast.
                        this.activationTimer = new ActivationTimer((uint)(this.intervalMinutes * 1000 * 60), 0U, new EventHandler(this.HandleActivationTimer));
                    }
                    catch (Exception ex2)
                    {
                        this.DisposeActivationTimer();
                        this.Errors[ChannelFlags.Bit13] = ex2;
                        this.Status |= ChannelFlags.Bit13;
                    }
                }
                if ((this.Flags & FeatureFlags.Bit15) != 0)
                {
                    try
                    {
                        // Remaining trial = TrialLimit minus TrialUsage. For example, a limit of
                        // 30 with usage 30 leaves 0, which sets Bit14 and creates no timer. A
                        // positive remainder starts a timer whose first delay and repeat period
                        // both come from Increment, in minutes.
                        int num = this.TrialLimit - this.Counter.TrialUsage;
                        if (num <= 0)
                        {
                            this.Status |= ChannelFlags.Bit14;
                        }
                        else
                        {
                            int num2 = Increment;
                            int num3 = Increment;
                            this.trialTimer = new ActivationTimer((uint)(num2 * 1000 * 60), (uint)(num3 * 1000 * 60), new EventHandler(this.HandleTrialTimer));
                        }
                    }
                    catch (Exception ex3)
                    {
                        this.DisposeTrialTimer();
                        this.Errors[ChannelFlags.Bit14] = ex3;
                        this.Status |= ChannelFlags.Bit14;
                    }
                }
                if ((this.Flags & FeatureFlags.Bit19) != 0 && !this.IsCallerAssemblyValid())
                {
                    this.Status |= ChannelFlags.Bit16;
                }
                if ((this.Flags & FeatureFlags.Bit20) != 0 && !this.IsCallerSigned())
                {
                    this.Status |= ChannelFlags.Bit17;
                }
                if ((this.Flags & FeatureFlags.Bit28) != 0 && !this.IsAssemblyIntact())
                {
                    this.Status |= ChannelFlags.Bit23;
                }
                if ((this.Flags & FeatureFlags.Bit21) != 0 && DebuggerDetector.DetectDebugger())
                {
                    this.Status |= ChannelFlags.Bit19;
                }
                if ((this.Flags & FeatureFlags.Bit22) != 0 && !this.CheckRunningTools())
                {
                    this.Status |= ChannelFlags.Bit20;
                }
                // Sets Bit21 when the build date minus four hours is still later than now. For
                // example, a build at 12:00 and a clock at 07:00 gives 08:00 > 07:00, so the bit
                // is set.
                if ((this.Flags & FeatureFlags.Bit24) != 0 && this.buildDate.AddHours(-4.0).ToFileTime() > DateTime.Now.ToFileTime())
                {
                    this.Status |= ChannelFlags.Bit21;
                }
                if ((this.Flags & FeatureFlags.Bit25) != 0 && !this.VerifySignature())
                {
                    this.Status |= ChannelFlags.Bit22;
                }
                // This check is gated by the separate flags field of type ConnectionOption, not by
                // Flags.
                if ((this.flags & ConnectionOption.Option1) != 0 && this.IsRemoteSession())
                {
                    this.Status |= ChannelFlags.Bit24;
                }
                // Info is updated only when no exception reached the outer catch.
                this.Info.Update();
            }
            catch (Exception ex4)
            {
                this.Errors[ChannelFlags.Bit11] = ex4;
                this.Status = ChannelFlags.Bit11;
            }
            return this.Status;
        }

        /// <summary>
        /// Any exception escaping QueryRemoteSession counts as a remote session, so Validate sets
        /// Bit24.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsRemoteSession()
        {
            try
            {
                return this.QueryRemoteSession();
            }
            catch
            {
            }
            return true;
        }

        private bool QueryRemoteSession()
        {
            try
            {
                // Index 4096 is the Windows SM_REMOTESESSION metric, which is nonzero inside a
                // Remote Desktop session. If the call fails, the error is stored under Bit24 and
                // true is returned.
                return (NativeInterop.GetSystemMetrics(4096) & 1) != 0;
            }
            catch (Exception ex)
            {
                this.Errors[ChannelFlags.Bit24] = ex;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when a monitored name matched. Validate sets Bit20 when this returns
        /// false, which covers both no match and any error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckRunningTools()
        {
            try
            {
                return this.MatchRunningTools();
            }
            catch
            {
            }
            return false;
        }

        private bool MatchRunningTools()
        {
            try
            {
                // Walks a chain of three properties by reflection: one static property, then two
                // instance properties on the returned values. The final value's ToString text is
                // what the patterns are tested against. A missing assembly, type, property or null
                // value ends in an exception, which is recorded under Bit20.
                Assembly assembly = Assembly.LoadWithPartialName(EmbeddedStrings.ReadString(310562));
                Type type = assembly.GetType(EmbeddedStrings.ReadString(310583));
                PropertyInfo propertyInfo = type.GetProperty(EmbeddedStrings.ReadString(310628), BindingFlags.Static | BindingFlags.Public);
                object value = propertyInfo.GetValue(null, null);
                propertyInfo = value.GetType().GetProperty(EmbeddedStrings.ReadString(310643), BindingFlags.Instance | BindingFlags.Public);
                object value2 = propertyInfo.GetValue(value, null);
                propertyInfo = value2.GetType().GetProperty(EmbeddedStrings.ReadString(310658), BindingFlags.Instance | BindingFlags.Public);
                object value3 = propertyInfo.GetValue(value2, null);
                string text = value3.ToString();
                // Entries in monitoredToolNames are separated by '#'. Each entry, with an embedded
                // suffix appended, becomes a regex through ArrayUtil.BuildPattern, and the first
                // match returns true. Empty entries, as in "a##b", still produce a pattern.
                string[] array = this.monitoredToolNames.Split(new char[] { '#' });
                foreach (string text2 in array)
                {
                    string text3 = ArrayUtil.BuildPattern(text2 + EmbeddedStrings.ReadString(310665));
                    Regex regex = new Regex(text3);
                    if (regex.IsMatch(text))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Errors[ChannelFlags.Bit20] = ex;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Upper-cases the full assembly name, then tests it for a suffix match against ten
        /// embedded strings. A match marks the assembly as one to skip when searching for the
        /// caller.
        /// </summary>
        private bool IsSystemAssembly(string assemblyName)
        {
            assemblyName = assemblyName.ToUpper();
            string[] array = new string[]
            {
                EmbeddedStrings.ReadString(310668),
                EmbeddedStrings.ReadString(310701),
                EmbeddedStrings.ReadString(310734),
                EmbeddedStrings.ReadString(310767),
                EmbeddedStrings.ReadString(310800),
                EmbeddedStrings.ReadString(310833),
                EmbeddedStrings.ReadString(310866),
                EmbeddedStrings.ReadString(310899),
                EmbeddedStrings.ReadString(310932),
                EmbeddedStrings.ReadString(310965)
            };
            foreach (string text in array)
            {
                if (assemblyName.EndsWith(text))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs only while callerAssembly is null, so a found assembly is reused by every later
        /// caller check. The walk starts at frame 0, so frames of this class are examined too.
        /// Frames with no method or no declaring type are skipped. Errors are swallowed and leave
        /// callerAssembly null.
        /// </summary>
        private void FindCallerAssembly()
        {
            try
            {
                if (this.callerAssembly == null)
                {
                    StackTrace stackTrace = new StackTrace(0, false);
                    for (int i = 0; i < stackTrace.FrameCount; i++)
                    {
                        StackFrame frame = stackTrace.GetFrame(i);
                        MethodBase method = frame.GetMethod();
                        if (method != null)
                        {
                            Type declaringType = method.DeclaringType;
                            if (declaringType != null)
                            {
                                Assembly assembly = declaringType.Assembly;
                                if (!this.IsSystemAssembly(assembly.GetName().FullName))
                                {
                                    this.callerAssembly = assembly;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns false when no expected name is configured or no caller assembly was found. An
        /// exception is recorded under Bit16.
        /// </summary>
        internal virtual bool IsCallerAssemblyValid()
        {
            try
            {
                this.FindCallerAssembly();
                if (this.expectedAssemblyName != null && this.callerAssembly != null)
                {
                    AssemblyName name = this.callerAssembly.GetName();
                    return this.MatchesExpectedName(name);
                }
            }
            catch (Exception ex)
            {
                this.Errors[ChannelFlags.Bit16] = ex;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Each StatusFlags bit turns on one comparison: name, major, minor, build or revision
        /// version, or the 8-byte public key token. With none of these bits set, any assembly name
        /// matches.
        /// </summary>
        internal bool MatchesExpectedName(AssemblyName assemblyName)
        {
            if ((this.assemblyCheckFlags & StatusFlags.Bit0) != 0 && assemblyName.Name != this.expectedAssemblyName.Name)
            {
                return false;
            }
            if ((this.assemblyCheckFlags & StatusFlags.Bit1) != 0 && assemblyName.Version.Major != this.expectedAssemblyName.Version.Major)
            {
                return false;
            }
            if ((this.assemblyCheckFlags & StatusFlags.Bit2) != 0 && assemblyName.Version.Minor != this.expectedAssemblyName.Version.Minor)
            {
                return false;
            }
            if ((this.assemblyCheckFlags & StatusFlags.Bit3) != 0 && assemblyName.Version.Build != this.expectedAssemblyName.Version.Build)
            {
                return false;
            }
            if ((this.assemblyCheckFlags & StatusFlags.Bit4) != 0 && assemblyName.Version.Revision != this.expectedAssemblyName.Version.Revision)
            {
                return false;
            }
            if ((this.assemblyCheckFlags & StatusFlags.Bit6) != 0 && !ArrayUtil.AreEqual(assemblyName.GetPublicKeyToken(), 0, this.expectedAssemblyName.GetPublicKeyToken(), 0, 8))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A missing caller assembly or an empty public key throws on purpose, so both cases are
        /// recorded under Bit17 and the method returns false. Otherwise the file at the assembly's
        /// Location is checked.
        /// </summary>
        internal virtual bool IsCallerSigned()
        {
            try
            {
                this.FindCallerAssembly();
                if (this.callerAssembly == null)
                {
                    throw new Exception(EmbeddedStrings.ReadString(310998));
                }
                byte[] publicKey = this.callerAssembly.GetName().GetPublicKey();
                if (ArrayUtil.IsNullOrEmpty(publicKey))
                {
                    throw new Exception(EmbeddedStrings.ReadString(311178));
                }
                string location = this.callerAssembly.Location;
                return EnvironmentValidator.VerifyStrongName(location);
            }
            catch (Exception ex)
            {
                this.Errors[ChannelFlags.Bit17] = ex;
            }
            return false;
        }

        /// <summary>
        /// Type.GetType with a single string returns null rather than throwing when the type cannot
        /// be resolved, so this only reports whether the embedded type name resolves.
        /// </summary>
        private static bool HasRuntimeType()
        {
            return !(Type.GetType(EmbeddedStrings.ReadString(311237)) == null);
        }

        /// <summary>
        /// A null or empty path counts as verified, which is the case for assemblies loaded without
        /// a file location. On runtime major version 4 or later without the probed type,
        /// RuntimeInfo does the check. Otherwise the native result counts only when the call also
        /// sets its verified flag, and false is returned if it does not.
        /// </summary>
        internal static bool VerifyStrongName(string path)
        {
            if (path == null || path.Length == 0)
            {
                return true;
            }
            if (Environment.Version.Major >= 4 && !EnvironmentValidator.HasRuntimeType())
            {
                return RuntimeInfo.VerifySignature(path);
            }
            bool flag = false;
            bool flag2 = NativeInterop.VerifyStrongNameSignature(path, true, ref flag);
            if (flag)
            {
                return flag2;
            }
            return false;
        }
    }
}
