/*
 * Reads the radio's memory channels one slot at a time over radioLink and fills ChannelTable2 with
 * one row per slot, after first adding its ten columns. Three passes run in turn. The first reads
 * numbered slots from 1, the second reads pairs of slots from DelayMilliseconds up to 118 and
 * labels them with a running pair counter, and the third reads slots from 118 up to 128 or 131.
 * Each reply is cut into fields at fixed character offsets that shift with CurrentMode and
 * isAltMode, and most fields are mapped to display text through fixed string pairs or ExpandCode.
 * A slot whose reply equals the ReadString(52364) value gets a row holding only its label.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm8 : Form, IRecordStore
	{

		/// <summary>
		/// Rows are appended in slot order across the three passes, so a row's index in
		/// ChannelTable2 follows the order in which slots are read.
		/// </summary>
		private void FillPageTable(string pageName)
		{
			// Any exception ends the whole fill with no error shown, whether it comes from a
			// column add, a short reply in Substring or an Insert. Rows added before it stay in
			// the table.
			try
			{
				string e, m, ac, al, am, an, ao, ap, aq, ar, @as, at;

				// ad counts slot pairs in the second pass, starting at 1, and becomes part of
				// their labels.
				int ad = 1;

				// Column order sets the order of values in every Rows.Add below: label, the
				// 12-character text, frequency, then the coded fields. If a column name is already
				// in the table, the add throws and the catch ends the method before any read.
				DataColumn dv = ChannelTable2.Columns.Add(EmbeddedStrings.ReadString(53165));

				DataColumn dy = ChannelTable2.Columns.Add(EmbeddedStrings.ReadString(50457));

				DataColumn eb = ChannelTable2.Columns.Add(EmbeddedStrings.ReadString(53180));

				DataColumn ee = ChannelTable2.Columns.Add(EmbeddedStrings.ReadString(7116));

				DataColumn ef = ChannelTable2.Columns.Add(EmbeddedStrings.ReadString(53199));

				ChannelTable2.Columns.Add(EmbeddedStrings.ReadString(53232));

				ChannelTable2.Columns.Add(EmbeddedStrings.ReadString(53257));

				ChannelTable2.Columns.Add(EmbeddedStrings.ReadString(53262));

				DataColumn eo = ChannelTable2.Columns.Add(EmbeddedStrings.ReadString(53273));

				DataColumn er = ChannelTable2.Columns.Add(EmbeddedStrings.ReadString(53282));

				// ae is an exclusive upper bound for the first pass: slots 1 to DelayMilliseconds
				// - 1 normally, and 1 to 499 in the ReadString(148357) mode. If DelayMilliseconds
				// is 1 or less, the pass adds no rows.
				int ae = DelayMilliseconds;

				if (CurrentMode == EmbeddedStrings.ReadString(148357))
				{
					ae = 500;
				}

				for (int ah = 1; ah < ae; ah++)
				{
					// Slot numbers go into the command zero-padded to five digits in that mode (7
					// gives 00007) and to three otherwise (7 gives 007).
					if (CurrentMode == EmbeddedStrings.ReadString(148357))
					{
						m = Convert.ToString(ah).PadLeft(5, '0');
					}
					else
					{
						m = Convert.ToString(ah).PadLeft(3, '0');
					}

					// The isAltMode prefix is used for reads only outside the ReadString(148357)
					// mode. In that mode it is sent later, as a second command, to fetch the text
					// field.
					if (this.isAltMode && CurrentMode != EmbeddedStrings.ReadString(148357))
						e = this.radioLink.SendCommand(EmbeddedStrings.ReadString(53295) + m + EmbeddedStrings.ReadString(18086), false);
					else
						e = this.radioLink.SendCommand(EmbeddedStrings.ReadString(53678) + m + EmbeddedStrings.ReadString(18086), false);

					// Any other reply is parsed. A reply shorter than the offsets used makes
					// Substring throw, which ends the fill.
					if (e != EmbeddedStrings.ReadString(52364))
					{
						ac = m;

						// The frequency digits start at 7 in that mode and at 5 otherwise. They
						// are nine digits wide except in the plain layout, which takes eight.
						// Leading zeros are trimmed, so 000145200 becomes 145200.
						if (CurrentMode == EmbeddedStrings.ReadString(148357))
							al = e.Substring(7, 9).TrimStart(new char[]
							{
								'0'
							});
						else if (this.isAltMode)
							al = e.Substring(5, 9).TrimStart(new char[]
							{
								'0'
							});
						else
							al = e.Substring(5, 8).TrimStart(new char[]
							{
								'0'
							});

						// A separator goes three characters from the end. The length tests that
						// follow count this inserted separator, and they place a second separator
						// after the leading one to three digits. A reply whose digits are all
						// zeros trims to empty, and Insert at -3 then throws.
						al = al.Insert(al.Length - 3, EmbeddedStrings.ReadString(17596));

						if (al.Length == 8)
						{
							al = al.Insert(1, EmbeddedStrings.ReadString(17593));
						}
						else if (al.Length == 9)
						{
							al = al.Insert(2, EmbeddedStrings.ReadString(17593));
						}
						else if (al.Length == ChannelCount)
						{
							al = al.Insert(3, EmbeddedStrings.ReadString(17593));
						}

						// Each coded field sits two characters later in the ReadString(148357)
						// mode, and one later in alt mode, than in the plain layout; this
						// one-character field, for example, is at 23, 21 or 20.
						if (CurrentMode == EmbeddedStrings.ReadString(148357))
							am = e.Substring(23, 1);
						else if (this.isAltMode)
							am = e.Substring(21, 1);
						else
							am = e.Substring(20, 1);

						am = ExpandCode(am);

						if (CurrentMode == EmbeddedStrings.ReadString(148357))
							an = e.Substring(21, 2);
						else if (this.isAltMode)
							an = e.Substring(19, 2);
						else
							an = e.Substring(18, 2);

						// A two-character code that matches none of the four listed values stays
						// as read.
						if (an == EmbeddedStrings.ReadString(53300))
							an = EmbeddedStrings.ReadString(53305);
						else if (an == EmbeddedStrings.ReadString(17646))
							an = EmbeddedStrings.ReadString(53352);
						else if (an == EmbeddedStrings.ReadString(23438))
							an = EmbeddedStrings.ReadString(53397);
						else if (an == EmbeddedStrings.ReadString(23483))
							an = EmbeddedStrings.ReadString(53442);

						if (CurrentMode == EmbeddedStrings.ReadString(148357))
							ao = e.Substring(16, 5);
						else if (this.isAltMode)
							ao = e.Substring(14, 5);

						else
							ao = e.Substring(13, 5);

						if (CurrentMode == EmbeddedStrings.ReadString(148357))
							ap = e.Substring(24, 1);
						else if (this.isAltMode)
							ap = e.Substring(22, 1);
						else
							ap = e.Substring(21, 1);
						// Any character other than the ReadString(23807) value maps to the second
						// text, so this field has exactly two display values.
						ap = ((ap == EmbeddedStrings.ReadString(23807)) ? EmbeddedStrings.ReadString(53485) : EmbeddedStrings.ReadString(53492));


						if (CurrentMode == EmbeddedStrings.ReadString(148357))
							aq = e.Substring(25, 1);

						else if (this.isAltMode)
							aq = e.Substring(23, 1);
						else
							aq = e.Substring(22, 1);

						// Five codes map to text; an unmatched character stays as read.
						if (aq == EmbeddedStrings.ReadString(23807))
							aq = EmbeddedStrings.ReadString(53505);
						else if (aq == EmbeddedStrings.ReadString(17677))
							aq = EmbeddedStrings.ReadString(53524);
						else if (aq == EmbeddedStrings.ReadString(17654))
							aq = EmbeddedStrings.ReadString(53551);
						else if (aq == EmbeddedStrings.ReadString(17680))
							aq = EmbeddedStrings.ReadString(53570);
						else if (aq == EmbeddedStrings.ReadString(23810))
							aq = EmbeddedStrings.ReadString(53593);

						if (CurrentMode == EmbeddedStrings.ReadString(148357))
							ar = e.Substring(26, 2);
						else if (this.isAltMode)
							ar = e.Substring(24, 2);
						else
							ar = e.Substring(23, 2);

						if (CurrentMode == EmbeddedStrings.ReadString(148357))
							@as = e.Substring(28, 1);
						else if (this.isAltMode)
							@as = e.Substring(26, 1);
						else
							@as = e.Substring(25, 1);

						// Three codes map to text; any other character stays as read.
						if (@as == EmbeddedStrings.ReadString(23807))
							@as = EmbeddedStrings.ReadString(53608);
						else if (@as == EmbeddedStrings.ReadString(17677))
							@as = EmbeddedStrings.ReadString(53623);
						else if (@as == EmbeddedStrings.ReadString(17654))
							@as = EmbeddedStrings.ReadString(53644);

						// at stays empty in the plain layout.
						at = "";

						if (CurrentMode == EmbeddedStrings.ReadString(148357))
						{
							// In the ReadString(148357) mode, the text comes from a second command
							// per slot, sent with the alt prefix and the same five-digit number.
							// If that reply is the ReadString(52364) value, the text stays empty
							// but the rest of the row is still added.
							string bs = this.radioLink.SendCommand(EmbeddedStrings.ReadString(53295) + m + EmbeddedStrings.ReadString(18086), false);
							if (bs != EmbeddedStrings.ReadString(52364))
							{
								at = bs.Substring(7, 12);
							}
						}
						else if (this.isAltMode)
						{
							// In alt mode, the 12 text characters follow the other fields in the
							// same reply.
							at = e.Substring(28, 12);
						}

						DataRow jq = ChannelTable2.Rows.Add(new object[]
						{
							ac,
							at,
							al,
							am,
							an,
							ao,
							ap,
							aq,
							ar,
							@as
						});
					}
					else
					{
						// The label-only row keeps slot numbering continuous; its other columns
						// take their defaults.
						ac = m;

						DataRow jy = ChannelTable2.Rows.Add(new object[]
						{
							ac
						});
					}
				}

                // Each step of the second pass reads slots bw and bw+1 and adds two rows, stopping
                // before 118; starting at 100, for example, it reads 100 to 117 as nine pairs.
                // Here the slot number is not zero-padded, and the plain prefix is always used.
                for (int bw = DelayMilliseconds; bw < 118; bw += 2)
				{
					e = this.radioLink.SendCommand(EmbeddedStrings.ReadString(53678) + Convert.ToString(bw) + EmbeddedStrings.ReadString(18086), false);
					if (e != EmbeddedStrings.ReadString(52364))
					{
						// Both rows of a pair share the same ad value but get different suffixes.
						ac = EmbeddedStrings.ReadString(53667) + Convert.ToString(ad) + EmbeddedStrings.ReadString(53672);

						string by;
						// In this pass, isAltMode only widens the frequency to nine digits; the
						// other fields are read at the plain offsets.
						if (this.isAltMode)
						{
							by = e.Substring(5, 9).TrimStart(new char[]
							{
								'0'
							});
						}
						else
						{
							by = e.Substring(5, 8).TrimStart(new char[]
							{
								'0'
							});
						}

						by = by.Insert(by.Length - 3, EmbeddedStrings.ReadString(17596));

						if (by.Length == 8)
						{
							by = by.Insert(1, EmbeddedStrings.ReadString(17593));
						}
						else if (by.Length == 9)
						{
							by = by.Insert(2, EmbeddedStrings.ReadString(17593));
						}

						string bz = e.Substring(20, 1);
						bz = ExpandCode(bz);
						string ca = e.Substring(18, 2);

						if (ca == EmbeddedStrings.ReadString(53300))
							ca = EmbeddedStrings.ReadString(53305);
						else if (ca == EmbeddedStrings.ReadString(17646))
							ca = EmbeddedStrings.ReadString(53352);
						else if (ca == EmbeddedStrings.ReadString(23438))
							ca = EmbeddedStrings.ReadString(53397);
						else if (ca == EmbeddedStrings.ReadString(23483))
							ca = EmbeddedStrings.ReadString(53442);

						string cb = e.Substring(13, 5);

						// The first slot of a pair fills only the first six columns, and the rest
						// take their defaults.
						DataRow lf = ChannelTable2.Rows.Add(new object[]
						{
							ac,
							"",
							by,
							bz,
							ca,
							cb
						});
					}
					else
					{
						ac = EmbeddedStrings.ReadString(53667) + Convert.ToString(ad) + EmbeddedStrings.ReadString(53672);

						DataRow lj = ChannelTable2.Rows.Add(new object[]
						{
							ac
						});
					}

					// The second slot of the pair is read the same way but fills the full set of
					// fields.
					e = this.radioLink.SendCommand(EmbeddedStrings.ReadString(53678) + Convert.ToString(bw + 1) + EmbeddedStrings.ReadString(18086), false);
					if (e != EmbeddedStrings.ReadString(52364))
					{
						ac = EmbeddedStrings.ReadString(53667) + Convert.ToString(ad) + EmbeddedStrings.ReadString(53675);

						string ch;
						if (this.isAltMode)
						{
							ch = e.Substring(5, 9).TrimStart(new char[]
							{
								'0'
							});
						}
						else
						{
							ch = e.Substring(5, 8).TrimStart(new char[]
							{
								'0'
							});
						}

						ch = ch.Insert(ch.Length - 3, EmbeddedStrings.ReadString(17596));

						if (ch.Length == 8)
						{
							ch = ch.Insert(1, EmbeddedStrings.ReadString(17593));
						}
						else if (ch.Length == 9)
						{
							ch = ch.Insert(2, EmbeddedStrings.ReadString(17593));
						}

						string ci = e.Substring(20, 1);
						ci = ExpandCode(ci);

						string cj;
						cj = e.Substring(18, 2);

						if (cj == EmbeddedStrings.ReadString(53300))
							cj = EmbeddedStrings.ReadString(53305);
						else if (cj == EmbeddedStrings.ReadString(17646))
							cj = EmbeddedStrings.ReadString(53352);
						else if (cj == EmbeddedStrings.ReadString(23438))
							cj = EmbeddedStrings.ReadString(53397);
						else if (cj == EmbeddedStrings.ReadString(23483))
							cj = EmbeddedStrings.ReadString(53442);

						string ck = e.Substring(13, 5);

						string cl = e.Substring(21, 1);
						if (cl == EmbeddedStrings.ReadString(23807))
						{
							cl = EmbeddedStrings.ReadString(53485);
						}
						else
						{
							cl = EmbeddedStrings.ReadString(53492);
						}

						string cm = e.Substring(22, 1);
						if (cm == EmbeddedStrings.ReadString(23807))
							cm = EmbeddedStrings.ReadString(53505);
						else if (cm == EmbeddedStrings.ReadString(17677))
							cm = EmbeddedStrings.ReadString(53524);
						else if (cm == EmbeddedStrings.ReadString(17654))
							cm = EmbeddedStrings.ReadString(53551);
						else if (cm == EmbeddedStrings.ReadString(17680))
							cm = EmbeddedStrings.ReadString(53570);
						else if (cm == EmbeddedStrings.ReadString(23810))
							cm = EmbeddedStrings.ReadString(53593);

						string cn = e.Substring(25, 1);
						if (cn == EmbeddedStrings.ReadString(23807))
						{
							cn = EmbeddedStrings.ReadString(53608);
						}
						else if (cn == EmbeddedStrings.ReadString(17677))
						{
							cn = EmbeddedStrings.ReadString(53623);
						}
						else if (cn == EmbeddedStrings.ReadString(17654))
						{
							cn = EmbeddedStrings.ReadString(53644);
						}

						// Column nine is not read from this reply; it gets the fixed
						// ReadString(53300) value.
						DataRow nz = ChannelTable2.Rows.Add(new object[]
						{
							ac,
							"",
							ch,
							ci,
							cj,
							ck,
							cl,
							cm,
							EmbeddedStrings.ReadString(53300),
							cn
						});
					}
					else
					{
						ac = EmbeddedStrings.ReadString(53667) + Convert.ToString(ad) + EmbeddedStrings.ReadString(53675);

						DataRow oe = ChannelTable2.Rows.Add(new object[]
						{
							ac
						});
					}
					// ad advances once per pair, after both rows are added.
					ad++;
				}


				// The third pass covers slots 118 to 127 in the two listed modes and 118 to 130
				// otherwise.
				int af = 0;
				if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
				{
					af = 128;
				}
				else
				{
					af = 131;
				}

				for (int cz = 118; cz < af; cz++)
				{
					m = Convert.ToString(cz).PadLeft(3, '0');

					e = this.radioLink.SendCommand(EmbeddedStrings.ReadString(53678) + m + EmbeddedStrings.ReadString(18086), false);
					if (e != EmbeddedStrings.ReadString(52364))
					{

						// Here the label is the slot number itself, zero-padded to three digits as
						// in the command.
						ac = Convert.ToString(cz).PadLeft(3, '0');

						string db;

						// As in the second pass, only the frequency width depends on isAltMode.
						if (this.isAltMode)
						{
							db = e.Substring(5, 9).TrimStart(new char[]
							{
								'0'
							});
						}
						else
						{
							db = e.Substring(5, 8).TrimStart(new char[]
							{
								'0'
							});
						}

						db = db.Insert(db.Length - 3, EmbeddedStrings.ReadString(17596));

						if (db.Length == 8)
						{
							db = db.Insert(1, EmbeddedStrings.ReadString(17593));
						}
						else if (db.Length == 9)
						{
							db = db.Insert(2, EmbeddedStrings.ReadString(17593));
						}

						string dc = e.Substring(20, 1);
						dc = ExpandCode(dc);
						string dd = e.Substring(18, 2);

						if (dd == EmbeddedStrings.ReadString(53300))
							dd = EmbeddedStrings.ReadString(53305);
						else if (dd == EmbeddedStrings.ReadString(17646))
							dd = EmbeddedStrings.ReadString(53352);
						else if (dd == EmbeddedStrings.ReadString(23438))
							dd = EmbeddedStrings.ReadString(53397);
						else if (dd == EmbeddedStrings.ReadString(23483))
							dd = EmbeddedStrings.ReadString(53442);

						string de = e.Substring(13, 5);

						string df = e.Substring(21, 1);
						if (df == EmbeddedStrings.ReadString(23807))
						{
							df = EmbeddedStrings.ReadString(53485);
						}
						else
						{
							df = EmbeddedStrings.ReadString(53492);
						}

						string dg = e.Substring(22, 1);
						if (dg == EmbeddedStrings.ReadString(23807))
							dg = EmbeddedStrings.ReadString(53505);
						else if (dg == EmbeddedStrings.ReadString(17677))
							dg = EmbeddedStrings.ReadString(53524);
						else if (dg == EmbeddedStrings.ReadString(17654))
							dg = EmbeddedStrings.ReadString(53551);
						else if (dg == EmbeddedStrings.ReadString(17680))
							dg = EmbeddedStrings.ReadString(53570);
						else if (dg == EmbeddedStrings.ReadString(23810))
							dg = EmbeddedStrings.ReadString(53593);

						string dh = e.Substring(25, 1);
						if (dh == EmbeddedStrings.ReadString(23807))
						{
							dh = EmbeddedStrings.ReadString(53608);
						}
						else if (dh == EmbeddedStrings.ReadString(17677))
						{
							dh = EmbeddedStrings.ReadString(53623);
						}
						else if (dh == EmbeddedStrings.ReadString(17654))
						{
							dh = EmbeddedStrings.ReadString(53644);
						}

						// The row has the same layout as the second slot of a pair, including the
						// fixed column-nine value.
						ChannelTable2.Rows.Add(new object[]
						{
							ac,
							"",
							db,
							dc,
							dd,
							de,
							df,
							dg,
							EmbeddedStrings.ReadString(53300),
							dh
						});
					}
					else
					{
						// A failed read still gets a row labelled with its slot number, so the
						// third pass always adds one row per slot.
						ac = Convert.ToString(cz).PadLeft(3, '0');

						DataRow ro = ChannelTable2.Rows.Add(new object[]
						{
							ac
						});
					}
				}

			}
			catch (Exception)
			{
				
			}
		}
	}
}
