/*
 * Carries a key and value string as event data; both are fixed by the constructor and only
 * readable afterwards.
 */
using System;

namespace RadioControl
{
    public class KeyValueEventArgs : EventArgs
    {
        #region Private

        private readonly string key;
        private readonly string value;

        #endregion

        #region Public

        public string Key
        {
            get
            {
                return this.key;
            }
        }

        public string Value
        {
            get
            {
                return this.value;
            }
        }

        /// <summary>
        /// Arguments are stored as given, with no null or empty check, so Key and Value may be
        /// null.
        /// </summary>
        public KeyValueEventArgs(string key, string value)
        {
            this.key = key;
            this.value = value;
        }

        #endregion
    }
}
