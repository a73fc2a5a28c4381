/*
 * Queries a lookup web service, whose host comes from the application settings, by callsign or by
 * license id. It parses the XML reply into a DataSet and copies fields of the first matching
 * record into a fixed 16-slot string array. LookupCallsign is the entry point: with an empty
 * license id it searches by callsign and, when the reply has an fccId column, calls LookupLicense
 * with that id; otherwise it goes straight to LookupLicense. Both methods write into the one
 * results array held by the instance, and LookupCallsign returns that array, so slots a call does
 * not write keep values from earlier calls. Any exception, including one thrown inside
 * LookupLicense, ends in the catch that puts License Not Found in slot 13.
 */
using System;
using System.Net;
using System.Data;
using System.IO;
using System.Xml;

namespace RadioControl
{
    class CallsignClient
    {
        /// <summary>
        /// Written only when a callsign search returns a count instead of a license; the same text
        /// is copied into slot 13.
        /// </summary>
        private string resultCount;
        /// <summary>
        /// Slot layout used below: 0 to 12 licensee fields, 13 a result count or status message, 14
        /// the configured operator callsign, 15 the license id.
        /// </summary>
        private string[] results;
        public CallsignClient()
        {
            // Sixteen slots cover indices 0 to 15 written by the lookups; every element starts as
            // null.
            results = new string[16];
        }
        /// <summary>
        /// Always returns the same results array, never null, so a caller checks slot 13 for a
        /// count or message. searchOption and detailOption are appended as is after the resultSet
        /// parameter, so they must already be in query-string form.
        /// </summary>
        public string[] LookupCallsign(string callsign, string searchOption, string licenseId, string detailOption)
        {
            using (WebClient webClient = new WebClient())
            {
                try
                {
                    // Only the exact empty string triggers a callsign search; a null id takes the
                    // else branch to LookupLicense.
                    if (licenseId == "")
                    {
                        var returned_data = webClient.DownloadString(
                            ElmeLix.Properties.Settings.Default.CallsignLookupHost + "/api/license-view/basicSearch/getLicenses?searchValue=" + callsign + "&format=xml&pageNo=1&resultSet=licenseView" + searchOption);

                        StringReader reader = new StringReader(returned_data);
                        System.Data.DataSet dataSet = new System.Data.DataSet();

                        DataTable licensesTable = new System.Data.DataTable();
                        // DTDs in the reply are skipped and no external resources are resolved;
                        // ReadXml infers tables from element names, so the table names used below
                        // depend on the shape of the reply.
                        System.Data.XmlReadMode readMode = dataSet.ReadXml(XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }));
                        // Tables returns null when there is no Licenses element, so the next line
                        // then throws and the catch reports License Not Found.
                        licensesTable = dataSet.Tables["Licenses"];
                        DataColumnCollection columns = licensesTable.Columns;
                        // With an fccId column, the first row's id is looked up again in detail
                        // and any further rows are ignored; without it, the reply is read as a
                        // count.
                        if (columns.Contains("fccId"))
                        {
                            licenseId = licensesTable.Rows[0]["fccId"].ToString();
                            LookupLicense(licenseId, detailOption);
                        }
                        else
                        {
                            licensesTable = dataSet.Tables["Licenses"];
                            // Rows[0] throws on an empty table, which also lands in the catch.
                            resultCount = licensesTable.Rows[0]["numOfResults"].ToString();
                            results[13] = resultCount;
                        }
                    }
                    else
                    {
                        LookupLicense(licenseId, detailOption);
                    }
                    return results;
                }

                catch (Exception)
                {
                    // Other slots are left as they were, so a failed lookup can still carry fields
                    // from an earlier successful one.
                    results[13] = "License Not Found";
                    return results;
                }
            }
        }
        /// <summary>
        /// Nothing is caught here; exceptions reach the catch in LookupCallsign, its caller in this
        /// class.
        /// </summary>
        void LookupLicense(string licenseId, string detailOption)
        {
            string response;
            using (WebClient webClient = new WebClient())
            {
                response = webClient.DownloadString(
                ElmeLix.Properties.Settings.Default.CallsignLookupHost + "/api/license-view/basicSearch/getLicenses?searchValue=" + licenseId + "&format=xml&pageNo=1&resultSet=licenseView" + detailOption);

                StringReader reader = new StringReader(response);
                System.Data.DataSet dataSet = new System.Data.DataSet();
                DataTable licenseeTable = new DataTable();
                DataTable licensesTable = new DataTable();

                System.Data.XmlReadMode readMode = dataSet.ReadXml(XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }));
                licensesTable = dataSet.Tables["Licenses"];
                DataColumnCollection columns = licensesTable.Columns;
                // A missing numOfResults column marks a single-license detail reply; if the column
                // is present, a count came back instead and the else branch handles it.
                if (!columns.Contains("numOfResults"))
                {
                    results[15] = licensesTable.Rows[0]["fccId"].ToString();

                    licenseeTable = dataSet.Tables["Licensee"];
                    // Tables yields null when the reply has no Licensee element; then only slot 13
                    // gets a message and slots 0 to 12 keep their old values.
                    if (licenseeTable != null)
                    {
                        DataColumnCollection licenseeColumns = licenseeTable.Columns;
                        if (licenseeColumns.Contains("licenseeFirstName"))
                            results[0] = licenseeTable.Rows[0]["licenseeFirstName"].ToString();
                        // The middle initial gets a trailing period, so Q becomes Q., and slot 2
                        // joins that to the last name, e.g. Q.Name. Without a licenseeMI column,
                        // slot 2 starts with whatever slot 1 held before, and a null there adds
                        // nothing.
                        if (licenseeColumns.Contains("licenseeMI"))
                            results[1] = licenseeTable.Rows[0]["licenseeMI"].ToString() + ".";
                        if (licenseeColumns.Contains("licenseeLastName"))
                            results[2] = results[1] + licenseeTable.Rows[0]["licenseeLastName"].ToString();
                        if (licenseeColumns.Contains("entityName"))
                            results[3] = licenseeTable.Rows[0]["entityName"].ToString();
                        if (licenseeColumns.Contains("streetAddress"))
                            results[4] = licenseeTable.Rows[0]["streetAddress"].ToString();
                        // Slots 0 to 4 stay untouched when their column is missing, while slots 5
                        // to 8 fall back to an empty string and slots 9 and 10 to the literal text
                        // null.
                        if (licenseeColumns.Contains("city"))
                            results[5] = licenseeTable.Rows[0]["city"].ToString();
                        else
                            results[5] = "";
                        if (licenseeColumns.Contains("state"))
                            results[6] = licenseeTable.Rows[0]["state"].ToString();
                        else
                            results[6] = "";
                        if (licenseeColumns.Contains("zipCode"))
                            results[7] = licenseeTable.Rows[0]["zipCode"].ToString();
                        else
                            results[7] = "";
                        if (licenseeColumns.Contains("phoneNumber"))
                            results[8] = licenseeTable.Rows[0]["phoneNumber"].ToString();
                        else
                            results[8] = "";
                        if (licenseeColumns.Contains("emailAddress"))
                            results[9] = licenseeTable.Rows[0]["emailAddress"].ToString();
                        else
                            results[9] = "null";
                        if (licenseeColumns.Contains("licenseStatus"))
                            results[10] = licenseeTable.Rows[0]["licenseStatus"].ToString();
                        else
                            results[10] = "null";
                        // Only the exact code E maps to Technician+; any other value, including an
                        // empty cell, maps to Technician.
                        if (licenseeColumns.Contains("operatorClassCode"))
                        {
                            if (licenseeTable.Rows[0]["operatorClassCode"].ToString() == "E")
                            {
                                results[11] = "Technician+";
                            }
                            else
                            {
                                results[11] = "Technician";
                            }
                        }
                        else results[11] = "";
                        if (licenseeColumns.Contains("grantDate"))
                        {
                            if (licenseeTable.Rows[0]["grantDate"].ToString() == "E")
                            {
                                results[12] = "Technician+";
                            }
                            else
                            {
                                results[12] = "Technician+";
                            }
                        }
                        else results[12] = "";
                    }
                    else
                    {
                        results[13] = "Cannot Find License Information";
                    }
                    // Slot 14 is filled from settings in both branches whenever a Licenses table
                    // was parsed.
                    results[14] = ElmeLix.Properties.Settings.Default.OperatorCallsign;
                }
                else
                {
                    results[13] = licensesTable.Rows[0]["numOfResults"].ToString();
                    results[14] = ElmeLix.Properties.Settings.Default.OperatorCallsign;
                    // Slot 15 takes the id that was requested rather than a value read from the
                    // reply.
                    results[15] = licenseId;
                }
            }
        }
    }
}
