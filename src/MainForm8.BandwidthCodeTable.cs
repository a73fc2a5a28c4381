/*
 * Turns a two-character bandwidth code from a radio reply into form state: the bandwidth slider's
 * range and position, a numeric bandwidth or a secondary-receiver text value, and the bandwidth
 * label. One character of a second reply chooses between two families of tables, and CurrentMode
 * chooses a table within each family. Each table first resets the slider's Minimum, Maximum and
 * MouseWheelBarPartitions, then places the thumb. Codes are matched by switching on a hash of the
 * code and then confirming with an exact string comparison against an embedded string, so two
 * codes that share a hash are not confused. In most tables isSecondaryMode decides whether
 * bandwidthValue or subBandWidth receives the result, while the slider and label are updated
 * either way.
 */
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Media;
using System.IO.Ports;
using System.Security.Cryptography;
using Mitov;
using Microsoft.Win32;
using System.Data.Common;
using static System.Net.Mime.MediaTypeNames;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using System.Runtime.ConstrainedExecution;
using System.ServiceProcess;
using Newtonsoft.Json;
using ColorSlider;
using System.Security.Policy;
using System.Speech.Synthesis;
using System.Linq.Expressions;
using NAudio.Wave;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Data.SQLite;
using System.Reflection.Emit;
using NAudio.Wave.SampleProviders;
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {



        /// <summary>
        /// Nothing is returned; results appear only in bandwidthSlider, bandwidthLabel,
        /// bandwidthValue and subBandWidth. modeReply must have at least four characters. Where
        /// bandwidthReply is read, it needs at least six characters for the first table and five
        /// for the others, or Substring throws ArgumentOutOfRangeException. A null argument at a
        /// point where it is read throws NullReferenceException. The CurrentMode branch of the
        /// second family never reads bandwidthReply. A code that matches no case leaves the value,
        /// label and both bandwidth fields unchanged, but the slider range has already been reset
        /// by then.
        /// </summary>
        private void ApplyBandwidthCode(string bandwidthReply, string modeReply)
        {
            // The character at index 3 of modeReply, compared with an embedded string, selects the
            // family. A match leads to the two tables built on a 20- or 21-step slider. Any other
            // character leads to the fixed-position branch or the nine-step table further down.
            if (modeReply.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
            {
                // This -20..0 range is kept only when CurrentMode does not match below. The
                // matching branch replaces it with 0..21 before any value is assigned. The
                // partition count equals the number of steps between Minimum and Maximum.
                bandwidthSlider.Minimum = -20;
                bandwidthSlider.Maximum = 0;
                bandwidthSlider.MouseWheelBarPartitions = 20;
                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    // Maximum is raised before Minimum is raised to 0, so Minimum never exceeds
                    // Maximum at any point while moving from -20..0 to 0..21.
                    bandwidthSlider.Maximum = 21;
                    bandwidthSlider.Minimum = 0;
                    bandwidthSlider.MouseWheelBarPartitions = 21;

                    // This table reads the code starting at index 4, one position later than every
                    // other table, which read from index 3. The same reply layout therefore cannot
                    // be assumed across branches.
                    string code = bandwidthReply.Substring(4, 2);
                    // Case labels such as 2381486463 are larger than int.MaxValue, so ComputeHash
                    // returns a type wider than int or an unsigned one. A code whose hash has no
                    // case falls to default.
                    switch (Fnv1aHash.ComputeHash(code))
                    {
                        case 552431802:
                            // Equal hashes do not prove equal strings, so each case compares the
                            // code with its embedded string before applying anything. On a
                            // mismatch the case simply breaks.
                            if (code == EmbeddedStrings.ReadString(23438))
                            {
                                // In this table positions 1 to 9 give bandwidthValue = 50 ×
                                // position. For example, position 4 gives 200 and position 9 gives
                                // 450. From the code checked for position 11 upward the steps
                                // widen: 600, 800, 1200, 1400, 1700, 2000, 2400, 3000, 3200, 3500
                                // and 4000 at position 21.
                                bandwidthSlider.Value = 1;
                                // In primary mode only the integer bandwidthValue is written. In
                                // secondary mode only subBandWidth is written, from its own
                                // embedded string, and the other field keeps its previous value.
                                // The slider and label change in both modes.
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 50;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(23960); }
                                // Each label id follows the numeric bandwidth rather than the
                                // slider position. For example, the id used with 250 here is used
                                // with 250 in every other table, even where the slider position
                                // differs.
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70235);
                            }
                            break;
                        case 535654183:
                            if (code == EmbeddedStrings.ReadString(23443))
                            {
                                bandwidthSlider.Value = 2;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 100;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(24200); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70244);
                            }
                            break;
                        case 518876564:
                            if (code == EmbeddedStrings.ReadString(23448))
                            {
                                bandwidthSlider.Value = 3;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 150;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(26291); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70255);
                            }
                            break;
                        case 502098945:
                            if (code == EmbeddedStrings.ReadString(23453))
                            {
                                bandwidthSlider.Value = 4;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 200;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(24631); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70078);
                            }
                            break;
                        case 485321326:
                            if (code == EmbeddedStrings.ReadString(23458))
                            {
                                // Worked case: a code equal to embedded string 23458 hashes to
                                // 485321326 and lands here. It gives slider 5 and, in primary
                                // mode, bandwidthValue 250. In the nine-step table further down,
                                // the same code gives slider -5 and the same 250.
                                bandwidthSlider.Value = 5;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 250;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(26298); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70266);
                            }
                            break;
                        case 468543707:
                            if (code == EmbeddedStrings.ReadString(23463))
                            {
                                bandwidthSlider.Value = 6;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 300;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(11177); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70277);
                            }
                            break;
                        case 451766088:
                            if (code == EmbeddedStrings.ReadString(23468))
                            {
                                bandwidthSlider.Value = 7;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 350;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(26305); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70288);
                            }
                            break;
                        case 434988469:
                            if (code == EmbeddedStrings.ReadString(23473))
                            {
                                bandwidthSlider.Value = 8;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 400;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(24775); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70089);
                            }
                            break;
                        case 418210850:
                            if (code == EmbeddedStrings.ReadString(23478))
                            {
                                bandwidthSlider.Value = 9;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 450;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(26312); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70299);
                            }
                            break;
                        case 468396612:
                            if (code == EmbeddedStrings.ReadString(17646))
                            {
                                bandwidthSlider.Value = ChannelCount;
                                if (!isSecondaryMode)
                                {
                                    // The code checked in this case also appears in the table
                                    // below, where it gives slider -6, and in the nine-step table,
                                    // where it gives slider 0. All three assign 500 and the same
                                    // label id.
                                    bandwidthValue = 500;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(24810); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70161);
                            }
                            break;
                        // The code checked here (string 23483) means 600 in this table but 800 in
                        // the table below. A code's bandwidth therefore depends on which table is
                        // active, not only on the code itself.
                        case 485174231:
                            if (code == EmbeddedStrings.ReadString(23483))
                            {
                                bandwidthSlider.Value = 11;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 600;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(24845); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70100);
                            }
                            break;
                        case 501951850:
                            if (code == EmbeddedStrings.ReadString(17641))
                            {
                                bandwidthSlider.Value = 12;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 800;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(24915); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70172);
                            }
                            break;
                        case 518729469:
                            if (code == EmbeddedStrings.ReadString(23488))
                            {
                                bandwidthSlider.Value = 13;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 1200;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(25075); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70183);
                            }
                            break;
                        // This code gives 1400 here and 1700 in the table below, which shifts the
                        // whole mapping by one step relative to this table.
                        case 401286136:
                            if (code == EmbeddedStrings.ReadString(23493))
                            {
                                bandwidthSlider.Value = 14;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 1400;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(25165); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70196);
                            }
                            break;
                        case 418063755:
                            if (code == EmbeddedStrings.ReadString(17636))
                            {
                                bandwidthSlider.Value = 15;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 1700;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(25300); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70209);
                            }
                            break;
                        case 434841374:
                            if (code == EmbeddedStrings.ReadString(23498))
                            {
                                bandwidthSlider.Value = 16;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 2000;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(25417); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70222);
                            }
                            break;
                        case 451618993:
                            if (code == EmbeddedStrings.ReadString(17631))
                            {
                                bandwidthSlider.Value = 17;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 2400;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(25597); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
                            }
                            break;
                        case 334175660:
                            if (code == EmbeddedStrings.ReadString(23508))
                            {
                                bandwidthSlider.Value = 18;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 3000;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(25822); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70039);
                            }
                            break;
                        case 350953279:
                            if (code == EmbeddedStrings.ReadString(23503))
                            {
                                bandwidthSlider.Value = 19;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 3200;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(25912); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70052);
                            }
                            break;
                        // This is the largest hash label, above int.MaxValue. Together with the
                        // next case it covers the two widest settings, slider 20 and 21.
                        case 2381486463:
                            if (code == EmbeddedStrings.ReadString(17626))
                            {
                                bandwidthSlider.Value = 20;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 3500;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(7195); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70336);
                            }
                            break;
                        case 2364708844:
                            if (code == EmbeddedStrings.ReadString(23825))
                            {
                                bandwidthSlider.Value = 21;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 4000;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(7204); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70349);
                            }
                            break;
                        // An unknown code, or a hash match whose string check failed, leaves the
                        // slider value from before. Only the new range and partitions set above
                        // remain in effect.
                        default:
                            break;
                    }
                }
                else
                {
                    // This table runs when the mode character matched but CurrentMode did not. It
                    // reads the code from index 3, and its seven codes assign slider positions -6
                    // through 0. Positions -20 to -7 of the -20..0 range are never set from a
                    // reply here.
                    string code = bandwidthReply.Substring(3, 2);
                    switch (Fnv1aHash.ComputeHash(code))
                    {
                        // Slider -6 through 0 map to 500, 800, 1200, 1400, 1700, 2000 and 2400.
                        // For example, a code equal to string 23498 gives slider 0 and 2400, while
                        // the first table gives the same code slider 16 and 2000.
                        case 468396612:
                            if (code == EmbeddedStrings.ReadString(17646))
                            {
                                bandwidthSlider.Value = -6;
                                // As in the first table, isSecondaryMode routes the result to
                                // bandwidthValue or to subBandWidth, and the slider and label are
                                // always updated.
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 500;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(24810); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70161);
                            }
                            break;
                        case 485174231:
                            if (code == EmbeddedStrings.ReadString(23483))
                            {
                                bandwidthSlider.Value = -5;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 800;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(24915); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70172);
                            }
                            break;
                        case 501951850:
                            if (code == EmbeddedStrings.ReadString(17641))
                            {
                                bandwidthSlider.Value = -4;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 1200;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(25075); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70183);
                            }
                            break;
                        case 518729469:
                            if (code == EmbeddedStrings.ReadString(23488))
                            {
                                bandwidthSlider.Value = -3;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 1400;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(25165); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70196);
                            }
                            break;
                        case 401286136:
                            if (code == EmbeddedStrings.ReadString(23493))
                            {
                                bandwidthSlider.Value = -2;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 1700;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(25300); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70209);
                            }
                            break;
                        case 418063755:
                            if (code == EmbeddedStrings.ReadString(17636))
                            {
                                bandwidthSlider.Value = -1;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 2000;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(25417); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70222);
                            }
                            break;
                        case 434841374:
                            if (code == EmbeddedStrings.ReadString(23498))
                            {
                                bandwidthSlider.Value = 0;
                                if (!isSecondaryMode)
                                {
                                    bandwidthValue = 2400;
                                }
                                else { subBandWidth = EmbeddedStrings.ReadString(25597); }
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
                            }
                            break;
                        // Codes outside these seven, including every code used only by the first
                        // table, change nothing here beyond the range already set.
                        default:
                            break;
                    }
                }
            }
            else
            {
                // When the mode character does not match and CurrentMode does, no code is parsed
                // from bandwidthReply. The slider moves to a fixed position chosen from cached
                // mode strings, on a 0..23 range with 24 partitions.
                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    bandwidthSlider.Maximum = 23;
                    bandwidthSlider.Minimum = 0;
                    bandwidthSlider.MouseWheelBarPartitions = 24;

                    // The primary receiver is judged by mdMode and the secondary one by
                    // mdSubCached. Each is compared with two embedded strings, and a match selects
                    // the 250 setting.
                    if (!isSecondaryMode)
                    {
                        // Within this arm isSecondaryMode is false, so each inner test takes its
                        // first arm and only bandwidthValue is written. It becomes 250 when mdMode
                        // matches either string and 300 otherwise, with slider position 5 in both
                        // cases.
                        if (mdMode == EmbeddedStrings.ReadString(23448) || mdMode == EmbeddedStrings.ReadString(23468))
                        {
                            bandwidthSlider.Value = 5;
                            if (!isSecondaryMode)
                            {
                                bandwidthValue = 250;
                            }
                            else { subBandWidth = EmbeddedStrings.ReadString(26298); }
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70266);
                        }
                        else
                        {
                            bandwidthSlider.Value = 5;
                            if (!isSecondaryMode)
                            {
                                bandwidthValue = 300;
                            }
                            else { subBandWidth = EmbeddedStrings.ReadString(11177); }
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70277);
                        }
                    }
                    else
                    {
                        // Within this arm isSecondaryMode is true, so each inner test takes its
                        // else arm and only subBandWidth is written. A match gives slider 5 with
                        // the 250 text and label. Anything else, including a null mdSubCached,
                        // gives slider 7 with the 300 text and label.
                        if (mdSubCached == EmbeddedStrings.ReadString(228002) || mdSubCached == EmbeddedStrings.ReadString(228011))
                        {
                            bandwidthSlider.Value = 5;
                            if (!isSecondaryMode)
                            {
                                bandwidthValue = 250;
                            }
                            else { subBandWidth = EmbeddedStrings.ReadString(26298); }
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70266);
                        }
                        else
                        {
                            bandwidthSlider.Value = 7;
                            if (!isSecondaryMode)
                            {
                                bandwidthValue = 300;
                            }
                            else { subBandWidth = EmbeddedStrings.ReadString(11177); }
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70277);
                        }
                    }
                }
                else
                {
                    // This is the nine-step table for the remaining case. Unlike the others, it
                    // ignores isSecondaryMode: it always writes bandwidthValue and never touches
                    // subBandWidth.
                    bandwidthSlider.Minimum = -9;
                    bandwidthSlider.Maximum = 0;
                    bandwidthSlider.MouseWheelBarPartitions = 9;
                    // The code is read from index 3, as in the second table, so bandwidthReply
                    // needs at least five characters here.
                    string code = bandwidthReply.Substring(3, 2);
                    // The ten cases cover slider -9 through 0, and bandwidthValue = 500 + 50 ×
                    // position. For example, -9 gives 50, -5 gives 250 and -1 gives 450.
                    switch (Fnv1aHash.ComputeHash(code))
                    {
                        // Two different code strings (ids 53300 and 17646) both lead to slider 0,
                        // bandwidthValue 500 and the same label. Either reply form therefore ends
                        // in the same state.
                        case 569209421:
                            if (code == EmbeddedStrings.ReadString(53300))
                            {
                                bandwidthSlider.Value = 0;
                                bandwidthValue = 500;
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70161);
                            }
                            break;
                        case 552431802:
                            if (code == EmbeddedStrings.ReadString(23438))
                            {
                                // The lowest code sets the bottom of the range, -9, with
                                // bandwidthValue 50. The first table assigns the same code
                                // position 1 with the same 50.
                                bandwidthSlider.Value = -9;
                                bandwidthValue = 50;
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70235);
                            }
                            break;
                        case 535654183:
                            if (code == EmbeddedStrings.ReadString(23443))
                            {
                                bandwidthSlider.Value = -8;
                                bandwidthValue = 100;
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70244);
                            }
                            break;
                        case 518876564:
                            if (code == EmbeddedStrings.ReadString(23448))
                            {
                                bandwidthSlider.Value = -7;
                                bandwidthValue = 150;
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70255);
                            }
                            break;
                        case 502098945:
                            if (code == EmbeddedStrings.ReadString(23453))
                            {
                                bandwidthSlider.Value = -6;
                                bandwidthValue = 200;
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70078);
                            }
                            break;
                        case 485321326:
                            if (code == EmbeddedStrings.ReadString(23458))
                            {
                                bandwidthSlider.Value = -5;
                                bandwidthValue = 250;
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70266);
                            }
                            break;
                        case 468543707:
                            if (code == EmbeddedStrings.ReadString(23463))
                            {
                                bandwidthSlider.Value = -4;
                                bandwidthValue = 300;
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70277);
                            }
                            break;
                        case 451766088:
                            if (code == EmbeddedStrings.ReadString(23468))
                            {
                                bandwidthSlider.Value = -3;
                                bandwidthValue = 350;
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70288);
                            }
                            break;
                        case 434988469:
                            if (code == EmbeddedStrings.ReadString(23473))
                            {
                                bandwidthSlider.Value = -2;
                                bandwidthValue = 400;
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70089);
                            }
                            break;
                        case 418210850:
                            if (code == EmbeddedStrings.ReadString(23478))
                            {
                                bandwidthSlider.Value = -1;
                                bandwidthValue = 450;
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70299);
                            }
                            break;
                        // This code is also handled by the first two tables, where it gives slider
                        // 10 or -6. Here it reaches the top position 0, still with 500.
                        case 468396612:
                            if (code == EmbeddedStrings.ReadString(17646))
                            {
                                bandwidthSlider.Value = 0;
                                bandwidthValue = 500;
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70161);
                            }
                            break;
                        // A code not listed keeps the previous slider value, bandwidthValue and
                        // label, under the -9..0 range just set.
                        default:
                            break;
                    }
                }
            }
        }
    }
}
