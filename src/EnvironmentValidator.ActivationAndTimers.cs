/*
 * Checks that the running assembly has the expected name and public key token. Drives activation
 * and trial expiry through two timers, whose handlers set Status bits and raise the Activated and
 * TrialExpired events. Talks to a license server by HTTP form posts: TryActivate, IsLicenseValid,
 * RefreshStatus, ReportUsage and Activate each build parallel field-name and field-value arrays
 * and send them through PostRequest, which returns the inner text of the XML reply. Most failures
 * are caught and stored in Errors under the ChannelFlags bit of the failing step, to be read back
 * with GetError.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Xml;

namespace RadioControl
{
	internal partial class EnvironmentValidator {

		internal virtual bool IsAssemblyIntact()
		{
			try
			{
				Assembly assembly = typeof(EnvironmentValidator).Assembly;
				AssemblyName assemblyName = assembly.GetName();
				// When the assembly name differs from the embedded expected name, every later
				// check is skipped and the method reports true.
				if (assemblyName.Name != EmbeddedStrings.ReadString(311262))
				{
					return true;
				}
				byte[] token = assemblyName.GetPublicKeyToken();
				// An unsigned assembly has no token, so it fails here before the comparison.
				if ((token == null) || (token.Length == 0))
				{
					return false;
				}
				// Only ExpectedKeyToken.Length bytes, starting at index 0 in both arrays, are
				// compared.
				if (!ArrayUtil.RangeEquals(token, 0, EnvironmentValidator.ExpectedKeyToken, 0, EnvironmentValidator.ExpectedKeyToken.Length))
				{
					return false;
				}
				string location = assembly.Location;
				return VerifyAssemblyFile(location);
			}
			catch (Exception ex)
			{
				// Any exception is recorded under Bit23, and the method falls through to return
				// false.
				this.Errors[ChannelFlags.Bit23] = ex;
			}
			return false;
		}

		internal void HandleActivationTimer(object sender, EventArgs e)
		{
			// The timer is disposed first so that the handler runs only once per timer.
			this.DisposeActivationTimer();
			this.Status |= ChannelFlags.Bit13;
			// The handler is copied to a local so that a concurrent unsubscribe between the null
			// check and the call cannot leave a null delegate to invoke.
			EventHandler handler = this.activatedHandler;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		internal void HandleTrialTimer(object sender, EventArgs e)
		{
			// The count is incremented under a lock, but the comparison that follows is a separate
			// read. The timer is disposed once the count reaches TrialLimit.
			lock (this.Counter) this.Counter.SessionCount += EnvironmentValidator.Increment;
			if (this.Counter.SessionCount >= this.TrialLimit)
			{
				this.DisposeTrialTimer();
				this.Status |= ChannelFlags.Bit14;
				EventHandler handler = this.trialExpiredHandler;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}

		public event EventHandler Activated
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Lock-free update: the combined delegate is stored only if the field still holds
				// the snapshot it was built from. Otherwise CompareExchange returns the newer
				// value and the loop retries with it.
				EventHandler eventHandler = this.activatedHandler;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.activatedHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventHandler eventHandler = this.activatedHandler;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					// Same retry loop as add, but with Delegate.Remove. Removing a handler that
					// was never added leaves the list unchanged.
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.activatedHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		void DisposeActivationTimer()
		{
			try
			{
				// Setting the field to null makes repeat calls no-ops, and any exception from
				// Dispose is swallowed.
				if (this.activationTimer != null)
				{
					this.activationTimer.Dispose();
					this.activationTimer = null;
				}
			}
			catch
			{
			}
		}

		public event EventHandler TrialExpired
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EventHandler eventHandler = this.trialExpiredHandler;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.trialExpiredHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventHandler eventHandler = this.trialExpiredHandler;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.trialExpiredHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		void DisposeTrialTimer()
		{
			try
			{
				// Like DisposeActivationTimer: idempotent, and exceptions are swallowed.
				if (this.trialTimer != null)
				{
					this.trialTimer.Dispose();
					this.trialTimer = null;
				}
			}
			catch
			{
			}
		}

		void CloseLog(bool release)
		{
			try
			{
				if (this.logWriter != null)
				{
					// Release(1) is called before Close only when release is true. Errors from
					// either call are swallowed, and the field is cleared only if both succeed.
					if (release)
					{
						this.logWriter.Release(1);
					}
					this.logWriter.Close();
					this.logWriter = null;
				}
			}
			catch
			{
			}
		}

		public virtual ChannelFlags CurrentState
		{
			get
			{
				// EvaluateStatus runs only while Status is exactly Bit0. Any other value is
				// returned as is.
				this.EnsureState();
				return this.Status;
			}
		}

		public Exception GetError(ChannelFlags state)
		{
			if (this.Errors.ContainsKey(state))
			{
				// Returns null both for a missing key and for a stored value that is not an
				// Exception.
				return this.Errors[state] as Exception;
			}
			return null;
		}

		internal void EnsureState()
		{
			if (this.Status == ChannelFlags.Bit0)
			{
				this.EvaluateStatus();
			}
		}

		internal UsageTracker Counter
		{
			get
			{
				// Created lazily through the virtual CreateCounter, so a subclass can supply its
				// own tracker.
				if (this.hitCounter == null)
				{
					this.hitCounter = this.CreateCounter();
				}
				return this.hitCounter;
			}
		}

		internal virtual UsageTracker CreateCounter()
		{
			return new UsageTracker(this);
		}

		internal PersistentSettings Info
		{
			get
			{
				// Lazily created through the virtual CreateInfo, as with Counter.
				if (this.clientInfo == null)
				{
					this.clientInfo = this.CreateInfo();
				}
				return this.clientInfo;
			}
		}

		internal virtual PersistentSettings CreateInfo()
		{
			return new PersistentSettings(this);
		}

		public virtual int GetIntSetting(string name)
		{
			try
			{
				IDictionary section = this.GetSection(EmbeddedStrings.ReadString(12178));
				if (section != null)
				{
					// A value that is not a string becomes null through the cast, and int.Parse
					// then throws.
					object value = section[name];
					if (value != null)
					{
						try
						{
							return int.Parse(value as string);
						}
						catch (Exception ex)
						{
							// This exception is caught by the outer catch below, so every failure,
							// including a parse error, ends in the exception thrown after it.
							throw new Exception(EmbeddedStrings.ReadString(311309) + name + EmbeddedStrings.ReadString(311436) + ex.Message);
						}
					}
				}
			}
			catch
			{
			}
			throw new Exception(EmbeddedStrings.ReadString(311443) + name);
		}

		public string Key
		{
			get
			{
				return this.KeyName;
			}
			set
			{
				this.KeyName = value;
			}
		}

		void TryActivate()
		{
			// Bit6 stays set unless a valid license is applied, which resets Status to None.
			this.Status |= ChannelFlags.Bit6;
			try
			{
				string[] fieldNames = new string[]
				{
					EmbeddedStrings.ReadString(311564),
					EmbeddedStrings.ReadString(311587),
					EmbeddedStrings.ReadString(311622)
				};
				string[] fieldValues = new string[]
				{
					this.EncodeValue(this.ProductId + EmbeddedStrings.ReadString(12178) + this.KeyName),
					Convert.ToBase64String(this.GetMachineFingerprint()),
					this.ClientTag
				};
				string response = this.PostRequest(EmbeddedStrings.ReadString(311655), fieldNames, fieldValues);
				if (!ArrayUtil.IsNullOrEmpty(response))
				{
					response = this.DecodeValue(response);
					if (!ArrayUtil.IsNullOrEmpty(response))
					{
						// A reply equal to the text of Bit25 is treated as no license, and nothing
						// further happens.
						if (!(response == ChannelFlags.Bit25.ToString()))
						{
							EnvironmentValidator license = new EnvironmentValidator(response, this.Passphrase);
							if (license != null)
							{
								if (license.IsValid())
								{
									// suppressSync makes ReportUsage return at once while
									// ApplyLicense runs.
									this.suppressSync = true;
									this.ApplyLicense(license);
									this.suppressSync = false;
									this.Status = ChannelFlags.None;
									// When there are unsaved changes, they are persisted only if
									// the license is activated. Otherwise Persist runs
									// unconditionally.
									if (this.IsDirty)
									{
										if (this.IsActivated)
										{
											bool savedActive = this.Persist();
										}
									}
									else
									{
										bool saved = this.Persist();
									}
									bool synced = this.SyncState();
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.Errors[ChannelFlags.Bit6] = ex;
			}
		}

		bool IsLicenseValid()
		{
			string[] fieldNames = new string[]
			{
				EmbeddedStrings.ReadString(311564),
				EmbeddedStrings.ReadString(311587),
				EmbeddedStrings.ReadString(311622)
			};
			string[] fieldValues = new string[]
			{
				this.EncodeValue(this.ProductId + EmbeddedStrings.ReadString(12178) + this.KeyName),
				Convert.ToBase64String(this.GetMachineFingerprint()),
				this.ClientTag
			};
			// Unlike TryActivate, this method catches nothing, so network or parse errors reach
			// the caller. It also does not check for the Bit25 reply.
			string response = this.PostRequest(EmbeddedStrings.ReadString(311655), fieldNames, fieldValues);
			if (!ArrayUtil.IsNullOrEmpty(response))
			{
				response = this.DecodeValue(response);
				if (!ArrayUtil.IsNullOrEmpty(response))
				{
					EnvironmentValidator license = new EnvironmentValidator(response, this.Passphrase);
					if (license != null)
					{
						if (license.IsValid())
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		void RefreshStatus()
		{
			// Bit15 is cleared only when the server replies with text that bool.Parse reads as
			// true. Any other text makes Parse throw, and the error is stored while Bit15 stays
			// set.
			this.Status |= ChannelFlags.Bit15;
			try
			{
				string[] fieldNames = new string[]
				{
					EmbeddedStrings.ReadString(311564),
					EmbeddedStrings.ReadString(311587),
					EmbeddedStrings.ReadString(311622)
				};
				// Only ProductId is encoded here, without the key name used by the other requests.
				string[] fieldValues = new string[]
				{
					this.EncodeValue(this.ProductId),
					Convert.ToBase64String(this.GetMachineFingerprint()),
					this.ClientTag
				};
				string response = this.PostRequest(EmbeddedStrings.ReadString(311672), fieldNames, fieldValues);
				if (!ArrayUtil.IsNullOrEmpty(response))
				{
					response = this.DecodeValue(response);
					if (!ArrayUtil.IsNullOrEmpty(response))
					{
						if (bool.Parse(response))
						{
							this.Status &= ~ChannelFlags.Bit15;
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.Errors[ChannelFlags.Bit15] = ex;
			}
		}

		internal void ReportUsage()
		{
			if (this.suppressSync)
			{
				return;
			}
			try
			{
				// Usage is reported only when both Bit8 and Bit12 are set and neither Bit26 nor
				// Bit29 is set.
				if ((this.Flags & (FeatureFlags.Bit8 | FeatureFlags.Bit12)) != (FeatureFlags.Bit8 | FeatureFlags.Bit12))
				{
					return;
				}
				if ((this.Flags & (FeatureFlags.Bit26 | FeatureFlags.Bit29)) != 0)
				{
					return;
				}
				string[] fieldNames = new string[]
				{
					EmbeddedStrings.ReadString(311564),
					EmbeddedStrings.ReadString(311587),
					EmbeddedStrings.ReadString(311622)
				};
				string[] fieldValues = new string[]
				{
					this.EncodeValue(this.ProductId + EmbeddedStrings.ReadString(12178) + this.KeyName),
					Convert.ToBase64String(this.GetMachineFingerprint()),
					this.ClientTag
				};
				// The reply is ignored and every error is swallowed, so reporting never affects
				// the caller.
				this.PostRequest(EmbeddedStrings.ReadString(311703), fieldNames, fieldValues);
			}
			catch
			{
			}
		}

		public TuningMode Activate(string licenseKey)
		{
			return this.Activate(licenseKey, string.Empty);
		}

		public TuningMode Activate(string licenseKey, string secondaryKey)
		{
			try
			{
				// A malformed key returns Option2 without contacting the server.
				if (!this.IsKeyFormatValid(licenseKey))
				{
					return TuningMode.Option2;
				}
				string[] fieldNames = new string[]
				{
					EmbeddedStrings.ReadString(311724),
					EmbeddedStrings.ReadString(311587),
					EmbeddedStrings.ReadString(311737),
					EmbeddedStrings.ReadString(311622)
				};
				string[] fieldValues = new string[]
				{
					this.EncodeValue(licenseKey),
					Convert.ToBase64String(this.GetMachineFingerprint()),
					this.EncodeValue(secondaryKey),
					this.ClientTag
				};
				string response = this.PostRequest(EmbeddedStrings.ReadString(311754), fieldNames, fieldValues);
				// Any non-empty decoded reply is stored as LicenseData and counts as Option0.
				// Empty replies and exceptions, which are stored under Bit1, give Option1.
				response = this.DecodeValue(response);
				if (response != null)
				{
					if (response.Length > 0)
					{
						this.LicenseData = response;
						return TuningMode.Option0;
					}
				}
			}
			catch (Exception ex)
			{
				this.Errors[ChannelFlags.Bit1] = ex;
			}
			return TuningMode.Option1;
		}

		/// <summary>
		/// Override hook for proxies, credentials or timeouts. It runs before Method, ContentType
		/// and ContentLength are set, so those three values always replace whatever an override
		/// assigns.
		/// </summary>
		public virtual void ConfigureRequest(HttpWebRequest request)
		{
		}

		[MethodImpl(MethodImplOptions.PreserveSig)]
		public string PostRequest(string action, string[] fieldNames, string[] fieldValues)
		{
			if (this.ServerUrl == null || this.ServerUrl.Length == 0)
			{
				throw new InvalidOperationException(EmbeddedStrings.ReadString(311783));
			}
			string url = ArrayUtil.CombineUrl(this.ServerUrl, action);
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
			this.ConfigureRequest(httpWebRequest);
			httpWebRequest.Method = EmbeddedStrings.ReadString(311985);
			httpWebRequest.ContentType = EmbeddedStrings.ReadString(311994);
			string body = ArrayUtil.BuildFormData(fieldNames, fieldValues);
			// The body is ASCII-encoded, so ContentLength is its byte count.
			byte[] data = Encoding.ASCII.GetBytes(body);
			httpWebRequest.ContentLength = (long)data.Length;
			// An empty body skips opening the request stream.
			if (data.Length > 0)
			{
				Stream requestStream = httpWebRequest.GetRequestStream();
				requestStream.Write(data, 0, data.Length);
				requestStream.Close();
			}
			WebResponse response = httpWebRequest.GetResponse();
			StreamReader streamReader = new StreamReader(response.GetResponseStream());
			string text = streamReader.ReadToEnd();
			if (text.Length > 0)
			{
				try
				{
					XmlDocument xmlDocument = new XmlDocument();
					// A null XmlResolver stops LoadXml from fetching external resources referenced
					// by the reply.
					xmlDocument.XmlResolver = null;
					xmlDocument.LoadXml(text);
					// Only the concatenated text of the root element is kept, and any XML parse
					// failure becomes a generic exception.
					text = xmlDocument.DocumentElement.InnerText;
				}
				catch
				{
					throw new Exception(EmbeddedStrings.ReadString(312061));
				}
			}
			// Replies carrying the embedded prefix are turned into AppMessageException, with the
			// prefix removed from the message.
			if (text.StartsWith(EmbeddedStrings.ReadString(312094)))
			{
				throw new AppMessageException(text.Substring(EmbeddedStrings.ReadString(312094).Length));
			}
			return text;
		}

		public bool Enabled
		{
			get
			{
				// IsValid is called for its effect on state before Bit3 is read.
				bool valid = this.IsValid();
				return (this.Flags & FeatureFlags.Bit3) != 0;
			}
			set
			{
				// Changing the flag requires a loaded license, otherwise an
				// InvalidOperationException is thrown.
				if (!this.IsLoaded)
				{
					throw new InvalidOperationException(EmbeddedStrings.ReadString(309754));
				}
				if (value)
				{
					this.Flags |= FeatureFlags.Bit3;
					return;
				}
				// The mask lists every bit from Bit0 to Bit31 except Bit3, so this clears Bit3 and
				// leaves all other flags unchanged.
				this.Flags &= (FeatureFlags.Bit0 | FeatureFlags.Bit1 | FeatureFlags.Bit2 | FeatureFlags.Bit4 | FeatureFlags.Bit5 | FeatureFlags.Bit6 | FeatureFlags.Bit7 | FeatureFlags.Bit8 | FeatureFlags.Bit9 | FeatureFlags.Bit10 | FeatureFlags.Bit11 | FeatureFlags.Bit12 | FeatureFlags.Bit13 | FeatureFlags.Bit14 | FeatureFlags.Bit15 | FeatureFlags.Bit16 | FeatureFlags.Bit17 | FeatureFlags.Bit18 | FeatureFlags.Bit19 | FeatureFlags.Bit20 | FeatureFlags.Bit21 | FeatureFlags.Bit22 | FeatureFlags.Bit23 | FeatureFlags.Bit24 | FeatureFlags.Bit25 | FeatureFlags.Bit26 | FeatureFlags.Bit27 | FeatureFlags.Bit28 | FeatureFlags.Bit29 | FeatureFlags.Bit30 | FeatureFlags.Bit31);
			}
		}
	}
}
