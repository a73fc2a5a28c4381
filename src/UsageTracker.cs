/*
 * Tracks the first and last use dates and counts of days used, launches and sessions, and persists
 * them as a 28-byte record through an EnvironmentValidator store. The record is loaded lazily on
 * first access, and each setter, Reset and RecordLaunch save it again at once. RecordLaunch flags
 * the increments it makes, so RollbackIncrements can undo exactly those. When the store allows
 * deactivation and a saved date lies after the current time, the clock counts as tampered: the
 * counts are pinned to 32767 and recording stops. The tamper result is cached after the first
 * check.
 */
namespace RadioControl {
    using System;

    internal class UsageTracker {

        private static readonly DateTime baseDate = DateTime.FromFileTime(0);

        internal EnvironmentValidator Store;
        /// <summary>
        /// Used when nothing has been saved yet; LoadState then saves it, so the first use becomes
        /// the moment of the first load.
        /// </summary>
        private DateTime firstUse = DateTime.Now;
        /// <summary>
        /// baseDate is the earliest date the saved record can hold (a FILETIME of 0). The first
        /// RecordLaunch therefore always counts a new day.
        /// </summary>
        private DateTime lastUse = baseDate;
        private Int32 dayCount = 0;
        private Int32 launchCount = 0;
        private Int32 sessionCount = 0;
        private Boolean loaded = false;

        internal Boolean dayIncremented = false;
        internal Boolean launchIncremented = false;

        /// <summary>
        /// -1 means not yet checked, 0 not tampered and 1 tampered; computed once per instance, so
        /// later clock changes in the same process are not seen.
        /// </summary>
        internal Int32 tamperStatus = -1;

        public UsageTracker(EnvironmentValidator store)
        {
            this.Store = store;
        }

        private void EnsureLoaded()
        {
            if (!loaded)
            {
                LoadState();
                loaded = true;
            }
        }

        internal DateTime FirstUseDate
        {
            get
            {
                EnsureLoaded();
                return firstUse;
            }
        }

        internal DateTime LastUseDate
        {
            get
            {
                EnsureLoaded();
                return lastUse;
            }
        }

        internal Int32 DayCount
        {
            get
            {
                EnsureLoaded();
                return dayCount;
            }
            set
            {
                EnsureLoaded();
                dayCount = value;
                SaveState();
            }
        }

        internal Int32 LaunchCount
        {
            get
            {
                EnsureLoaded();
                return launchCount;
            }
            set
            {
                EnsureLoaded();
                launchCount = value;
                SaveState();
            }
        }

        internal Int32 DaysSinceFirstUse
        {
            get
            {
                EnsureLoaded();
                // The first day counts as day 1, so a first use yesterday gives 2; a future first
                // use or a gap over 32767 days gives 32767.
                TimeSpan elapsed = DateTime.Now.Date - FirstUseDate.Date;
                Int32 days = 0;

                if (elapsed.Days < 0 || elapsed.Days > 32767) days = 32767; else days = elapsed.Days + 1;
                return days;
            }
            set
            {
                EnsureLoaded();
                // Setting N moves the first use N days back, so the getter then returns N + 1.
                firstUse = DateTime.Now.AddDays(-value);
                SaveState();
            }
        }

        internal Int32 SessionCount
        {
            get
            {
                EnsureLoaded();
                return sessionCount;
            }
            set
            {
                EnsureLoaded();
                sessionCount = value;
                SaveState();
            }
        }

        // The licence checks read the counts under these names: the days since first use, the
        // days of use, the launches and the minutes of use.
        internal Int32 UseCount => DaysSinceFirstUse;
        internal Int32 ElapsedSpan => DayCount;
        internal Int32 ElapsedOffset => LaunchCount;
        internal Int32 TrialUsage => SessionCount;

        /// <summary>
        /// True once a count has reached the 32767 ceiling, as all do when the clock was set back.
        /// </summary>
        internal Boolean LimitReached
        {
            get
            {
                EnsureLoaded();
                return launchCount >= 32767 || dayCount >= 32767 || sessionCount >= 32767;
            }
        }

        internal void Update() => RecordLaunch();

        public void Reset()
        {
            firstUse = DateTime.Now;
            lastUse = baseDate;
            dayCount = 0;
            launchCount = 0;
            sessionCount = 0;
            SaveState();
        }

        internal virtual Boolean SaveState()
        {
            byte[] data = ToBytes();
            if (data != null)
                Store.SaveState(data);

            return false;
        }

        internal virtual void LoadState()
        {
            // Set before the tamper check, because IsClockTampered calls EnsureLoaded, which would
            // otherwise call LoadState again.
            loaded = true;

            Byte[] data = Store.LoadState();

            if (data != null)
                FromBytes(data);
            else
            {
                // With no saved record the current defaults are written, so the first use date
                // stays fixed from now on.
                SaveState();
            }

            if (ClockTampered)
            {
                // Pinned only in memory; RecordLaunch saves nothing while tampered. With first use
                // at baseDate, DaysSinceFirstUse also reads 32767.
                launchCount = 32767;
                dayCount = 32767;
                sessionCount = 32767;
                firstUse = baseDate;
            }
        }

        /// <summary>
        /// Undoes only the increments flagged by the last RecordLaunch, then clears the flags so a
        /// second call changes nothing.
        /// </summary>
        internal void RollbackIncrements()
        {
            if (dayIncremented)
            {
                dayIncremented = false;
                dayCount--;
                // Puts the last use before the first use date, so the next RecordLaunch sees a
                // different date and counts the day again.
                lastUse = firstUse.AddDays(-1);
            }

            if (launchIncremented)
            {
                launchIncremented = false;
                launchCount--;
            }

            SaveState();
        }

        internal void RecordLaunch()
        {
            if (!ClockTampered)
            {
                DateTime now = DateTime.Now;

                // Capped at 32767, the same ceiling LimitReached checks.
                if (launchCount < 32767)
                {
                    launchCount++;
                    launchIncremented = true;
                }

                // A day is counted only when the calendar date differs from the last use, so three
                // launches on one day add 3 launches and 1 day.
                if (now.Date != lastUse.Date)
                {
                    if (dayCount < 32767)
                    {
                        dayIncremented = true;
                        dayCount++;
                    }
                    lastUse = now;
                }

                SaveState();
            }
        }

        internal Boolean ClockTampered
        {
            get
            {
                if (tamperStatus == -1)
                    tamperStatus = IsClockTampered() ? 1 : 0;
                
                return tamperStatus == 1;
            }
        }

        internal Boolean IsClockTampered()
        {
            EnsureLoaded();

            // Without AllowDeactivation the clock is never treated as tampered.
            if (!Store.AllowDeactivation)
                return false;

            DateTime now = DateTime.Now;

            // A saved date later than now means the clock was set back since that date was
            // recorded.
            if (firstUse > now || lastUse > now)
                return true;

            return false;
        }

        private byte[] ToBytes()
        {
            // Layout: bytes 0-7 first use, 8-15 last use, both as FILETIME, then dayCount at 16,
            // launchCount at 20 and sessionCount at 24, in BitConverter's machine byte order.
            Byte[] data = new Byte[28];

            int offset = 0;

            byte[] part = BitConverter.GetBytes(firstUse.ToFileTime());

            part.CopyTo(data, offset); offset += 8;

            part = BitConverter.GetBytes(lastUse.ToFileTime());
            part.CopyTo(data, offset); offset += 8;

            part = BitConverter.GetBytes(dayCount);
            part.CopyTo(data, offset); offset += 4;

            part = BitConverter.GetBytes(launchCount);
            part.CopyTo(data, offset); offset += 4;

            part = BitConverter.GetBytes(sessionCount);
            part.CopyTo(data, offset); offset += 4;

            return data;
        }

        /// <summary>
        /// Reads the same layout that ToBytes writes; an array shorter than 28 bytes makes
        /// BitConverter throw.
        /// </summary>
        private void FromBytes(byte[] data)
        {
            int offset = 0;

            Int64 fileTime = BitConverter.ToInt64(data, offset);
            firstUse = DateTime.FromFileTime(fileTime);
            offset += 8;
        
            fileTime = BitConverter.ToInt64(data, offset);
            lastUse = DateTime.FromFileTime(fileTime);
            offset += 8;
        
            dayCount = BitConverter.ToInt32(data, offset);
            offset += 4;
        
            launchCount = BitConverter.ToInt32(data, offset);
            offset += 4;
        
            sessionCount = BitConverter.ToInt32(data, offset);
            offset += 4;
        }
    }
}
