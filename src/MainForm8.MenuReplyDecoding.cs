/*
 * Converts radio reply codes between two string forms and decodes status replies into the rows of
 * StatusTable. ExpandCode and CompactCode look codes up in the same thirteen EmbeddedStrings
 * pairs, one in each direction, and return any unmatched code unchanged. ApplyCodeToTable reads a
 * 1-based row number and a value from a reply. It stores the raw value, then uses that row's
 * process and option columns to write a display value into column 3.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Returns the paired code when the input matches one of the thirteen keys, or the input
        /// itself otherwise. Only the first matching branch applies, so a null or unknown code
        /// passes straight through.
        /// </summary>
        private string ExpandCode(string code)
        {
            string key = code;
            if (key == EmbeddedStrings.ReadString(17677)) code = EmbeddedStrings.ReadString(7125);  //MAIN RX VFO 
            else if (key == EmbeddedStrings.ReadString(17654)) code = EmbeddedStrings.ReadString(7365);  //MAIN OP MODE 
            else if (key == EmbeddedStrings.ReadString(17680)) code = EmbeddedStrings.ReadString(7150);  //SUB RX VFO 
            else if (key == EmbeddedStrings.ReadString(23810)) code = EmbeddedStrings.ReadString(8296); //SUB OP MODE
            else if (key == EmbeddedStrings.ReadString(23813)) code = EmbeddedStrings.ReadString(8291);  //FREQ DATA A
            else if (key == EmbeddedStrings.ReadString(17651)) code = EmbeddedStrings.ReadString(54790);  //CLAR OFFSET
            else if (key == EmbeddedStrings.ReadString(23816)) code = EmbeddedStrings.ReadString(39839);  //TX VFO
            else if (key == EmbeddedStrings.ReadString(23819)) code = EmbeddedStrings.ReadString(54807);  //MEMORY CHANNEL
            else if (key == EmbeddedStrings.ReadString(23822)) code = EmbeddedStrings.ReadString(54818);  //AF GAIN
            else if (key == EmbeddedStrings.ReadString(54775)) code = EmbeddedStrings.ReadString(39868);  //VOX ON
            else if (key == EmbeddedStrings.ReadString(54778)) code = EmbeddedStrings.ReadString(39881);  //VOX GAIN
            else if (key == EmbeddedStrings.ReadString(54781)) code = EmbeddedStrings.ReadString(39890);  //VOX DELAY
            else if (key == EmbeddedStrings.ReadString(54784)) code = EmbeddedStrings.ReadString(39901);  //VOX HANG

            return code;
        }

        /// <summary>
        /// Mirrors ExpandCode with each pair swapped. A code expanded by ExpandCode comes back to
        /// its original key here.
        /// </summary>
        private string CompactCode(string code)
        {
            string key = code;
            if (key == EmbeddedStrings.ReadString(7125)) code = EmbeddedStrings.ReadString(17677); //MAIN RX VFO 
            else if (key == EmbeddedStrings.ReadString(7365)) code = EmbeddedStrings.ReadString(17654);  //MAIN OP MODE 
            else if (key == EmbeddedStrings.ReadString(7150)) code = EmbeddedStrings.ReadString(17680);  //SUB RX VFO 
            else if (key == EmbeddedStrings.ReadString(8296)) code = EmbeddedStrings.ReadString(23810);  //SUB OP MODE 
            else if (key == EmbeddedStrings.ReadString(8291)) code = EmbeddedStrings.ReadString(23813);  //FREQ DATA A 
            else if (key == EmbeddedStrings.ReadString(54790)) code = EmbeddedStrings.ReadString(17651);  //CLAR OFFSET OFF 
            else if (key == EmbeddedStrings.ReadString(39839)) code = EmbeddedStrings.ReadString(23816);  //TX VFO
            else if (key == EmbeddedStrings.ReadString(54807)) code = EmbeddedStrings.ReadString(23819);  //MEMORY CHANNEL
            else if (key == EmbeddedStrings.ReadString(54818)) code = EmbeddedStrings.ReadString(23822);  //AF GAIN
            else if (key == EmbeddedStrings.ReadString(39868)) code = EmbeddedStrings.ReadString(54775);  //VOX ON
            else if (key == EmbeddedStrings.ReadString(39881)) code = EmbeddedStrings.ReadString(54778);  //VOX GAIN
            else if (key == EmbeddedStrings.ReadString(39890)) code = EmbeddedStrings.ReadString(54781);  //VOX DELAY
            else if (key == EmbeddedStrings.ReadString(39901)) code = EmbeddedStrings.ReadString(54784);  //VOX HANG

            return code;
        }
        /// <summary>
        /// The reply must hold at least five characters, with a three-digit row number at offsets 2
        /// to 4. Columns used: 2 options list, 3 display value, 4 process selector, 5 to 7 zero
        /// value, base and step, and 9 raw value.
        /// </summary>
        private void ApplyCodeToTable(string reply)
        {
            string value = "";
            double number = 0;
            string process = "";
            string options = "";
            string field = "";
            int position = 0;
            string tail = "";

            // Any parse, index or lookup failure is swallowed. Column 9 may then already hold the
            // new raw value while column 3 keeps its old one.
            try
            {
                field = reply.Substring(2, 3);
                // Turns the 1-based number into a row index. For example, reply "AB0125" gives
                // field "012", row 11 and value "5".
                int row = Convert.ToInt32(field) - 1;
                value = reply.Substring(5, reply.Length - 5);
                options = Convert.ToString(StatusTable.Rows[row][2]);
                process = Convert.ToString(StatusTable.Rows[row][4]);
                // The raw value is stored before any conversion, so it is kept even when a later
                // step throws.
                StatusTable.Rows[row][9] = value;

                string outv = "";
                //proccess number
                if (process == EmbeddedStrings.ReadString(54844)) //2- mode parsing
                {
                    number = Convert.ToDouble(value);
                    StatusTable.Rows[row][3] = Convert.ToString(number);
                }
                else if (process == EmbeddedStrings.ReadString(11060)) //16- set value from tag
                {
                    // Builds the search token from the value and a fixed separator. The matching
                    // entry is then found in the options list.
                    field = value + EmbeddedStrings.ReadString(11169);
                    // The offset of 2 lands just past a matched field of two characters. A
                    // three-character field needs one more character, which is skipped below. If
                    // the field is not found, IndexOf gives -1, so reading starts at index 1.
                    position = options.IndexOf(field) + 2;
                    tail = options.Substring(position);
                    // Example: a 3-character field found at index 10 gives position 12. The text
                    // read then starts at 13 and runs to the next comma. With no comma after it,
                    // Substring throws.
                    if (field.Length == 2)
                    {
                        outv = tail.Substring(0, tail.IndexOf(','));
                    }
                    else
                    {
                        outv = tail.Substring(1, tail.IndexOf(',') - 1);
                    }
                    StatusTable.Rows[row][3] = outv;
                }
                else if (process == EmbeddedStrings.ReadString(54859)) //4- value
                {
                    StatusTable.Rows[row][3] = value;
                }
                else if (process == EmbeddedStrings.ReadString(11125)) //9- rf-s
                {
                    number = Convert.ToDouble(value);
                    // A zero reply takes the fixed value from column 5. Other values count up from
                    // column 6 in steps of column 7. For example, with base 6, step 2 and reply 3,
                    // the result is 6 + 2 × 2 = 10.
                    if (number == 0)
                    {
                        StatusTable.Rows[row][3] = StatusTable.Rows[row][5];
                    }
                    else
                    {
                        double baseValue = Convert.ToDouble(StatusTable.Rows[row][6]);
                        double step = Convert.ToDouble(StatusTable.Rows[row][7]);
                        StatusTable.Rows[row][3] = Convert.ToString(baseValue + step * (number - 1));
                    }
                }
                else if (process == EmbeddedStrings.ReadString(54872)) //37- 10hz
                {
                    number = Convert.ToDouble(value);
                    StatusTable.Rows[row][3] = Convert.ToString(number);
                }
                else if (process == EmbeddedStrings.ReadString(54901)) //68- 100hz
                {
                    // The reply counts tenths, so for example "125" is shown as 12.5.
                    number = Convert.ToDouble(value) / 10;
                    StatusTable.Rows[row][3] = Convert.ToString(number);
                }
                else if (process == EmbeddedStrings.ReadString(209055)) //125- watts
                {
                    number = Convert.ToDouble(value);
                    // The value 1000 is shown as a fixed label rather than as a number.
                    if (number == 1000)
                    {
                        StatusTable.Rows[row][3] = EmbeddedStrings.ReadString(209150);
                    }
                    else
                    {
                        StatusTable.Rows[row][3] = Convert.ToString(number);
                    }
                }
                else if (process == EmbeddedStrings.ReadString(209080)) // 205- alc reduct
                {
                    // The reply is shown negated, so "12" is shown as -12.
                    number = Convert.ToDouble(value) * -1;
                    StatusTable.Rows[row][3] = Convert.ToString(number);
                }
                else if (process == EmbeddedStrings.ReadString(11075)) // 66- s parsing
                {
                    // This uses the same option-list lookup as the tag branch above, with the same
                    // offset rules for two- and three-character fields.
                    field = value + EmbeddedStrings.ReadString(11169);
                    position = options.IndexOf(field) + 2;
                    tail = options.Substring(position);
                    if (field.Length == 2)
                    {
                        outv = tail.Substring(0, tail.IndexOf(','));
                    }
                    else
                    {
                        outv = tail.Substring(1, tail.IndexOf(',') - 1);
                    }
                    StatusTable.Rows[row][3] = outv;
                }
            }
            catch (Exception)
            {
            }
      
        }
    }
}
