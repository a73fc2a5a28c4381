using System;

namespace RadioControl
{
    internal partial class EnvironmentValidator
    {
        private void WatchExpiry()
        {
            while (true)
            {
                // Any exception is swallowed and the loop runs again, so the watch only ends on
                // expiry or on the stop signal.
                try
                {
                    int waitMilliseconds = 1000;
                    waitMilliseconds *= 60;
                    if (IsExpired())
                    {
                        // Validity is cleared before notifying and shutting down.
                        SetValid(false);
                        NotifyExpired();
                        Shutdown();
                        break;
                    }
                    TimeSpan remaining = expiresAt - DateTime.Now;
                    // Within the last minute, the wait is shortened to the time left, so expiry is
                    // acted on close to the set time rather than up to a minute late.
                    if (remaining.TotalMilliseconds < waitMilliseconds) waitMilliseconds = (int)remaining.TotalMilliseconds;
                    // WaitOne returns true only when stopEvent is signalled; a timeout loops back
                    // to re-check expiry.
                    if (stopEvent.WaitOne(waitMilliseconds, false))
                    {
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public DateTime Expiration
        {
            get
            {
                EnsureInitialized();
                return expiresAt;
            }
            set
            {
                if (!IsLoaded) throw new InvalidOperationException(EmbeddedStrings.ReadString(309754));
                expiresAt = value;
                // DateTime.MaxValue means no expiry: Option2 is set only for an earlier date.
                if (expiresAt < DateTime.MaxValue)
                {
                    flags |= ConnectionOption.Option2;
                    return;
                }
                flags &= ~ConnectionOption.Option2;
            }
        }

        public bool HasExpiration
        {
            get
            {
                EnsureInitialized();
                return (flags & ConnectionOption.Option2) != 0;
            }
        }

        internal bool IsExpired() => Expiration < DateTime.Now;

        public byte[] Data
        {
            get
            {
                EnsureInitialized();
                return data;
            }
            set
            {
                if (!IsLoaded) throw new InvalidOperationException(EmbeddedStrings.ReadString(309754));
                // Null or empty input clears the data and Option4, so HasData stays false.
                if (value == null || value.Length == 0)
                {
                    data = null;
                    flags &= ~ConnectionOption.Option4;
                    return;
                }
                data = value;
                flags |= ConnectionOption.Option4;
            }
        }

        public string Base64Data
        {
            get
            {
                EnsureInitialized();
                // With no data, this returns an empty string, never null.
                if (HasData) return Convert.ToBase64String(data);
                return string.Empty;
            }
            set
            {
                if (!IsLoaded) throw new InvalidOperationException(EmbeddedStrings.ReadString(309754));
                // Unlike Data, null or empty text leaves the stored data unchanged. Malformed
                // Base64 throws FormatException from the decode.
                if (value == null || value.Length == 0) return;
                byte[] decoded = Convert.FromBase64String(value);
                Data = decoded;
            }
        }

        public bool HasData
        {
            get
            {
                EnsureInitialized();
                return (flags & ConnectionOption.Option4) != 0;
            }
        }

        public virtual bool VerifyComputedData()
        {
            try
            {
                byte[] computed = ComputeData();
                // If data is null, this throws and the catch returns false, as does any failure in
                // ComputeData.
                if (data.Length != computed.Length)
                {
                    return false;
                }
                for (int i = 0; i < data.Length; i++)
                {
                    if (computed[i] != data[i]) return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
