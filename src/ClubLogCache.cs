using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.IO;
using System.IO.Compression;
using Newtonsoft.Json;
using ElmeLix.Properties;

namespace RadioControl
{
    public class ClubLogCache
    {
        #region Instance Fields
        private DataSet dataSet;
        private DataTable entityTable;
        private DataTable exceptionTable;
        private DataTable prefixTable;
        private DataRow[] matchedRows;
        private int matchCount;
        private string originalCallsign;
        private string resultJson;
        private bool prefixFound = false;
        private string apiKey;
        private bool databaseReady = false;
        private bool databaseLoaded = false;
        #endregion

        #region Constructors

        public ClubLogCache()
        {
            this.apiKey = EmbeddedStrings.ReadString(14537);
        }
        #endregion

        #region Instance Methods
        /// <summary>
        /// Refreshes the local database when its file is 30 or more days old. It downloads the gzip
        /// archive, then unpacks it next to the archive. It returns a status string, and on failure
        /// that string has the exception appended.
        /// </summary>
        public string UpdateDatabase()
        {
            string commondatapath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            commondatapath += EmbeddedStrings.ReadString(12489);

            // Runs only once per settings profile. It deletes both the unpacked and compressed
            // files, so the age check below finds no file and a fresh download follows.
            if (!Settings.Default.ClubLogRepaired)
            {
                File.Delete(commondatapath + EmbeddedStrings.ReadString(12520));
                File.Delete(commondatapath + EmbeddedStrings.ReadString(14238));
                Settings.Default.ClubLogRepaired = true;
                Settings.Default.Save();

            }

            // For a missing file this returns a 1601 timestamp, so the age check fails and a
            // download is forced.
            DateTime dlDate = File.GetLastWriteTime(commondatapath +EmbeddedStrings.ReadString(12520));
            DateTime today = DateTime.Now;
            if (dlDate.AddDays(30) > today)
            {
                this.databaseReady = true;
                return EmbeddedStrings.ReadString(14253);
            }
            try
            {
                using (WebClient client = new WebClient())
                {
                    // This sets the process-wide protocol before the request, so the download
                    // negotiates TLS 1.2.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    client.DownloadFile(
EmbeddedStrings.ReadString(14268)+ apiKey, commondatapath+ EmbeddedStrings.ReadString(14238));                    
                }

                FileInfo fileToDecompress = new FileInfo(commondatapath +
EmbeddedStrings.ReadString(14238));
                // Decompression must follow the completed download, because it reads the archive
                // file just written.
                using (FileStream originalFileStream = fileToDecompress.OpenRead())
                {
                    string fileName = commondatapath + EmbeddedStrings.ReadString(
12520);

                    using (FileStream decompressedFileStream = File.Create(fileName))
                    {
                        using (GZipStream decompressionStream = new GZipStream(originalFileStream, CompressionMode.Decompress))
                        {

                            try
                            {
                                // An error while unpacking removes the partial file and is passed
                                // on to the outer catch, so the method reports failure.
                                decompressionStream.CopyTo(decompressedFileStream);
                            }
                            catch (Exception)
                            {
                                decompressedFileStream.Dispose();
                                File.Delete(fileName);
                                throw;
                            }
                        };
                    }
                };
            }
            catch (Exception e)
            {
                this.databaseReady = false;
                return EmbeddedStrings.ReadString(14341)+ e;
            }
            this.databaseReady = true;
            return EmbeddedStrings.ReadString(14253);
        }
        /// <summary>
        /// Reads the unpacked XML into a DataSet and binds the three tables the lookup uses.
        /// </summary>
        private string LoadDatabase()
        {          

            try
            {
                string commondatapath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                commondatapath += EmbeddedStrings.ReadString(14354);

                this.dataSet = new DataSet();
                this.dataSet.ReadXml(commondatapath);
                this.entityTable = this.dataSet.Tables[
EmbeddedStrings.ReadString(14401)];
                this.exceptionTable = this.dataSet.Tables[EmbeddedStrings.ReadString(14414)];
                this.prefixTable = this.dataSet.Tables[EmbeddedStrings.ReadString(14433)];
                return
EmbeddedStrings.ReadString(14253);
            }catch(Exception)
            {
                return EmbeddedStrings.ReadString(14341);
            }
        }
        /// <summary>
        /// Resolves a callsign in three passes and returns JSON for the first result. The first
        /// pass is an exact exception match, the second is the longest prefix, and the third is an
        /// entity match. A pass wins only with exactly one row; zero or several matching rows fall
        /// through to the next stage.
        /// </summary>
        public string LookupCallsign(string callsign)
        {
            if (!this.databaseLoaded)
            {
                if (this.LoadDatabase() != EmbeddedStrings.ReadString(14253))
                {
                    return EmbeddedStrings.ReadString(14341);
                }
                this.databaseLoaded = true;
            }
            this.originalCallsign = callsign;
            // Single quotes are doubled so the callsign stays inside the quoted literal of the
            // DataTable filter expression.
            this.matchedRows = this.exceptionTable.Select(
EmbeddedStrings.ReadString(14446) + callsign.Replace("'", "''") + 
EmbeddedStrings.ReadString(14463));
            this.matchCount = this.matchedRows.Count();
            if (this.matchCount == 1)
            {
                var data = new DxccEntityPair<string, string>(this.matchedRows[0][
EmbeddedStrings.ReadString(14498)].ToString(), this.matchedRows[0][
EmbeddedStrings.ReadString(14401)].ToString());
                this.resultJson = JsonConvert.SerializeObject((object)data);
                return this.resultJson;
            }
            // Drops one trailing character per try, so the longest prefix wins. For example,
            // "K1ABC" tries K1ABC, K1AB, K1A, K1, then K. An empty callsign skips the loop.
            for (; (callsign.Length > 0); callsign = callsign.Substring(0, callsign.Length - 1), this.prefixFound = false)
            {
                this.matchedRows = this.prefixTable.Select(
EmbeddedStrings.ReadString(14446) + callsign.Replace("'", "''") + 
EmbeddedStrings.ReadString(14463));
                if (this.matchedRows.Count() == 1)
                {
                    var data = new DxccEntityPair<string, string>(this.matchedRows[0][
EmbeddedStrings.ReadString(14498)].ToString(), this.matchedRows[0][
EmbeddedStrings.ReadString(14401)].ToString());
                    this.resultJson = JsonConvert.SerializeObject((object)data);
                    this.prefixFound = true;
                    return this.resultJson;
                }
            }
            if (!this.prefixFound)
            {
                // Restarts from the full callsign, because the prefix loop above consumed the
                // local copy.
                callsign = this.originalCallsign;
                for (; (callsign.Length > 0); callsign = callsign.Substring(0, callsign.Length - 1), this.prefixFound = false)
                {
                    this.matchedRows = this.entityTable.Select(
EmbeddedStrings.ReadString(14507) + callsign.Replace("'", "''") + 
EmbeddedStrings.ReadString(14463));
                    if (this.matchedRows.Count() == 1)
                    {
                        // This pass takes the second value from a different column than the
                        // exception and prefix passes.
                        var data = new DxccEntityPair<string, string>(this.matchedRows[0][
EmbeddedStrings.ReadString(14498)].ToString(), this.matchedRows[0][
EmbeddedStrings.ReadString(14528)].ToString());
                        this.resultJson = JsonConvert.SerializeObject((object)data);
                        this.prefixFound = true;
                        return this.resultJson;
                    }
                }
            }
            // Reached when no pass found exactly one row.
            return EmbeddedStrings.ReadString(14341);
        }
        #endregion
    }
}
