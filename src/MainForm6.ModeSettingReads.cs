/*
 * Reads and writes values for two groups of numbered slots. It uses either the radio link or the
 * in-memory ChannelNames table, depending on whether CurrentMode equals one stored string. Away
 * from that mode, each call sends a command made of a stored prefix, a three-digit zero-padded
 * address (bankIndex plus a fixed offset), an optional value and a stored terminator; reads pass
 * false and cut a fixed slice from the reply, writes pass true. In that mode, reads take column 1
 * of row bankIndex + offset - 1, while writes send a field-specific stored prefix and then store
 * the value into a fixed row. NoLabel selects offsets 0 to 8 when it equals the string read from
 * 75151, otherwise 9 to 17, with CodeLength used where offset 10 would sit.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm6 : System.Windows.Forms.Form, IRecordStore
	{
		/// <summary>
		/// Writes offset 6 of the first group or offset 15 of the second, the same slots GetCaption
		/// reads. Example: bankIndex 4 gives address 010 or 019.
		/// </summary>
		public void SetTooltip( string textbox, string NoLabel )
		{
			// Any CurrentMode other than the stored mode string goes to the radio link with a
			// numeric address; only an exact match uses the prefixed commands and the local table.
			if ( CurrentMode != EmbeddedStrings.ReadString( 19780 ) )
			{
				// Any other NoLabel value, null included, fails this equality and takes the
				// second-group branch.
				if ( NoLabel == EmbeddedStrings.ReadString( 75151 ) )
				{
					// PadLeft only pads and never truncates, so a bankIndex large enough to push
					// the sum above 999 yields a four-digit address.
					radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 6 ).PadLeft( 3, '0' ) + textbox + EmbeddedStrings.ReadString( 18086 ), true ) ;
				}
				else
				{
					radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 15 ).PadLeft( 3, '0' ) + textbox + EmbeddedStrings.ReadString( 18086 ), true ) ;
				}
			}
			else
			{
				if ( NoLabel == EmbeddedStrings.ReadString( 75151 ) )
				{
					// No address is sent in this mode; the stored prefix alone selects the field,
					// and the table copy is updated only after the send returns.
					radioLink.SendCommand( EmbeddedStrings.ReadString( 75228 ) + textbox + EmbeddedStrings.ReadString( 18086 ), true ) ;
					// The row index is fixed at 6 and does not use bankIndex.
					ChannelNames.Rows[6][1] = textbox ;
				}
				else
				{
					radioLink.SendCommand( EmbeddedStrings.ReadString( 75245 ) + textbox + EmbeddedStrings.ReadString( 18086 ), true ) ;
					ChannelNames.Rows[15][1] = textbox ;
				}
			}
		}

		/// <summary>
		/// Reads the slot SetTooltip writes (offset 6 or 15), and both modes pass their result
		/// through TranslateCommand, so callers get the same form either way.
		/// </summary>
		public string GetCaption( string NoLabel )
		{
			string aa = "";

			if ( CurrentMode != EmbeddedStrings.ReadString( 19780 ) )
			{
				if ( NoLabel == EmbeddedStrings.ReadString( 75151 ) )
				{
					// Passing false marks a read; the reply is kept so a fixed slice can be cut
					// from it.
					aa = radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 6 ).PadLeft( 3, '0' ) + EmbeddedStrings.ReadString( 18086 ), false ) ;
				}
				else
				{
					aa = radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 15 ).PadLeft( 3, '0' ) + EmbeddedStrings.ReadString( 18086 ), false ) ;
				}
				// Takes the characters at positions 5 and 6; a reply shorter than seven characters
				// throws ArgumentOutOfRangeException.
				return TranslateCommand(aa.Substring( 5, 2 )) ;
			}
			else
			{
				string ls_value2 ="";

				if (NoLabel==EmbeddedStrings.ReadString( 75151 ))
				{
					// Rows are zero-based, hence the -1: bankIndex 1 with offset 6 reads row 6. A
					// DBNull cell converts to an empty string, and an index outside the table
					// throws.
					ls_value2 = Convert.ToString(ChannelNames.Rows[bankIndex+6-1][1]);
				}
				else
				{
					ls_value2 = Convert.ToString(ChannelNames.Rows[bankIndex+15-1][1]);
				}
				return TranslateCommand(ls_value2) ;
			}
		}

		/// <summary>
		/// Reads offset 0 or 9, the slots SetAlias writes, and maps the two-character result
		/// through GetDisplayLabel in both modes.
		/// </summary>
		public string GetHeader( string NoLabel )
		{
			string aa = "";

			if ( CurrentMode != EmbeddedStrings.ReadString( 19780 ) )
			{
				if ( NoLabel == EmbeddedStrings.ReadString( 75151 ) )
				{
					aa = radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex ).PadLeft( 3, '0' ) + EmbeddedStrings.ReadString( 18086 ), false ) ;
				}
				else
				{
					aa = radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 9 ).PadLeft( 3, '0' ) + EmbeddedStrings.ReadString( 18086 ), false ) ;
				}
				return GetDisplayLabel(aa.Substring( 5, 2 )) ;
			}
			else
			{
				string ls_value2 ="";

				if (NoLabel==EmbeddedStrings.ReadString( 75151 ))
				{
					// With offset 0, bankIndex must be at least 1, or the row index becomes -1 and
					// the lookup throws.
					ls_value2 = Convert.ToString(ChannelNames.Rows[bankIndex-1][1]);
				}
				else
				{
					ls_value2 = Convert.ToString(ChannelNames.Rows[bankIndex+9-1][1]);
				}
				return GetDisplayLabel(ls_value2) ;
			}
		}

		/// <summary>
		/// Reads offset 1 or CodeLength, the slots AppendNote writes, and returns the raw text
		/// without any mapping.
		/// </summary>
		public string GetTooltip( string NoLabel )
		{
			string aa = "";

			if ( CurrentMode != EmbeddedStrings.ReadString( 19780 ) )
			{
				if ( NoLabel == EmbeddedStrings.ReadString( 75151 ) )
				{
					aa = radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 1 ).PadLeft( 3, '0' ) + EmbeddedStrings.ReadString( 18086 ), false ) ;
				}
				else
				{
					// CodeLength stands in for the fixed offset here, so changing it moves which
					// slot is read. Example: bankIndex 2 and CodeLength 10 give address 012.
					aa = radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + CodeLength ).PadLeft( 3, '0' ) + EmbeddedStrings.ReadString( 18086 ), false ) ;
				}
				// Three characters, positions 5 to 7, so the reply must be at least eight
				// characters long.
				return aa.Substring( 5, 3 ) ;
			}
			else
			{
				string ls_value2 ="";

				if (NoLabel==EmbeddedStrings.ReadString( 75151 ))
				{
					ls_value2 = Convert.ToString(ChannelNames.Rows[bankIndex + 1 - 1][1]);
				}
				else
				{
					// The table row follows CodeLength as well, again minus one for zero-based
					// rows.
					ls_value2 = Convert.ToString(ChannelNames.Rows[bankIndex + CodeLength - 1][1]);
				}
				return ls_value2 ;
			}
		}

		/// <summary>
		/// Reads offset 2 or 11, the slots InsertBefore writes, and returns the two-character slice
		/// unchanged.
		/// </summary>
		public string GetPrefix( string NoLabel )
		{
			string aa = "";

			if ( CurrentMode != EmbeddedStrings.ReadString( 19780 ) )
			{
				if ( NoLabel == EmbeddedStrings.ReadString( 75151 ) )
				{
					aa = radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 2 ).PadLeft( 3, '0' ) + EmbeddedStrings.ReadString( 18086 ), false ) ;
				}
				else
				{
					aa = radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 11 ).PadLeft( 3, '0' ) + EmbeddedStrings.ReadString( 18086 ), false ) ;
				}

				return aa.Substring( 5, 2 ) ;
			}
			else
			{
				string ls_value2 = "";

				if (NoLabel==EmbeddedStrings.ReadString( 75151 ))
				{
					ls_value2 = Convert.ToString(ChannelNames.Rows[bankIndex + 2 -1][1]);
				}
				else
				{
					ls_value2 = Convert.ToString(ChannelNames.Rows[bankIndex + 11 -1][1]);
				}

				return ls_value2 ;
			}
		}

		/// <summary>
		/// Reads offset 3 or 12 and maps the result through GetAlternateLabel in both modes.
		/// </summary>
		public string GetFooter( string NoLabel )
		{
			string aa = "";

			if ( CurrentMode != EmbeddedStrings.ReadString( 19780 ) )
			{
				if ( NoLabel == EmbeddedStrings.ReadString( 75151 ) )
				{
					aa = radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 3 ).PadLeft( 3, '0' ) + EmbeddedStrings.ReadString( 18086 ), false ) ;
				}
				else
				{
					aa = radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 12 ).PadLeft( 3, '0' ) + EmbeddedStrings.ReadString( 18086 ), false ) ;
				}
				return GetAlternateLabel(aa.Substring( 5, 2 )) ;
			}
			else
			{
				string ls_value2 ="";

				if (NoLabel==EmbeddedStrings.ReadString( 75151 ))
				{
					ls_value2 = Convert.ToString(ChannelNames.Rows[bankIndex + 3 - 1][1]);
				}
				else
				{
					ls_value2 = Convert.ToString(ChannelNames.Rows[bankIndex + 12 - 1][1]);
				}
				return GetAlternateLabel(ls_value2) ;
			}
		}

		/// <summary>
		/// Reads offset 4 or 13 and returns a raw three-character slice in link mode.
		/// </summary>
		public string GetHint( string NoLabel )
		{
			string aa = "";

			if ( CurrentMode != EmbeddedStrings.ReadString( 19780 ) )
			{
				if ( NoLabel == EmbeddedStrings.ReadString( 75151 ) )
				{
					aa = radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 4 ).PadLeft( 3, '0' ) + EmbeddedStrings.ReadString( 18086 ), false ) ;
				}
				else
				{
					aa = radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 13 ).PadLeft( 3, '0' ) + EmbeddedStrings.ReadString( 18086 ), false ) ;
				}
				return aa.Substring( 5, 3 ) ;
			}
			else
			{
				string ls_value2 ="";

				if (NoLabel==EmbeddedStrings.ReadString( 75151 ))
				{
					ls_value2 = Convert.ToString(ChannelNames.Rows[bankIndex + 4 - 1][1]);
				}
				else
				{
					ls_value2 = Convert.ToString(ChannelNames.Rows[bankIndex + 13 - 1][1]);
				}
				return ls_value2 ;
			}
		}

		/// <summary>
		/// Reads offset 5 or 14 and returns a raw two-character slice in link mode.
		/// </summary>
		public string GetSuffix( string NoLabel )
		{
			string aa = "";

			if ( CurrentMode != EmbeddedStrings.ReadString( 19780 ) )
			{
				if ( NoLabel == EmbeddedStrings.ReadString( 75151 ) )
				{
					aa = radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 5 ).PadLeft( 3, '0' ) + EmbeddedStrings.ReadString( 18086 ), false ) ;
				}
				else
				{
					aa = radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 14 ).PadLeft( 3, '0' ) + EmbeddedStrings.ReadString( 18086 ), false ) ;
				}
				return aa.Substring( 5, 2 ) ;
			}
			else
			{
				string ls_value2 ="";

				if (NoLabel==EmbeddedStrings.ReadString( 75151 ))
				{
					ls_value2 = Convert.ToString(ChannelNames.Rows[bankIndex + 5 - 1][1]);
				}
				else
				{
					ls_value2 = Convert.ToString(ChannelNames.Rows[bankIndex + 14 - 1][1]);
				}
				return ls_value2 ;
			}
		}

		/// <summary>
		/// Reads offset 7 or 16 as a three-character slice; these are different slots from the ones
		/// SetAlias writes, which are offset 0 or 9.
		/// </summary>
		public string GetAlias( string NoLabel )
		{
			string aa = "";

			if ( CurrentMode != EmbeddedStrings.ReadString( 19780 ) )
			{
				if ( NoLabel == EmbeddedStrings.ReadString( 75151 ) )
				{
					aa = radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 7 ).PadLeft( 3, '0' ) + EmbeddedStrings.ReadString( 18086 ), false ) ;
				}
				else
				{
					aa = radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 16 ).PadLeft( 3, '0' ) + EmbeddedStrings.ReadString( 18086 ), false ) ;
				}
				return aa.Substring( 5, 3 ) ;
			}
			else
			{
				string ls_value2 ="";

				if (NoLabel==EmbeddedStrings.ReadString( 75151 ))
				{
					ls_value2 = Convert.ToString(ChannelNames.Rows[bankIndex + 7 - 1][1]);
				}
				else
				{
					ls_value2 = Convert.ToString(ChannelNames.Rows[bankIndex + 16 - 1][1]);
				}
				return ls_value2 ;
			}
		}

		/// <summary>
		/// Reads offset 8 or 17, the last slot of each group, as a raw two-character slice.
		/// </summary>
		public string GetHelpText( string NoLabel )
		{
			string aa = "";

			if ( CurrentMode != EmbeddedStrings.ReadString( 19780 ) )
			{
				if ( NoLabel == EmbeddedStrings.ReadString( 75151 ) )
				{
					aa = radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 8 ).PadLeft( 3, '0' ) + EmbeddedStrings.ReadString( 18086 ), false ) ;
				}
				else
				{
					aa = radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 17 ).PadLeft( 3, '0' ) + EmbeddedStrings.ReadString( 18086 ), false ) ;
				}
				return aa.Substring( 5, 2 ) ;
			}
			else
			{
				string ls_value2 ="";

				if (NoLabel==EmbeddedStrings.ReadString( 75151 ))
				{
					ls_value2 = Convert.ToString(ChannelNames.Rows[bankIndex + 8 - 1][1]);
				}
				else
				{
					ls_value2 = Convert.ToString(ChannelNames.Rows[bankIndex + 17 - 1][1]);
				}
				return ls_value2 ;
			}
		}

		/// <summary>
		/// Writes offset 0 or 9, the slots GetHeader reads.
		/// </summary>
		public void SetAlias( string alias, string NoLabel )
		{
			if ( CurrentMode != EmbeddedStrings.ReadString( 19780 ) )
			{
				if ( NoLabel == EmbeddedStrings.ReadString( 75151 ) )
				{
					radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex ).PadLeft( 3, '0' ) + alias + EmbeddedStrings.ReadString( 18086 ), true ) ;
				}
				else
				{
					radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 9 ).PadLeft( 3, '0' ) + alias + EmbeddedStrings.ReadString( 18086 ), true ) ;
				}
			}
			else
			{
				if ( NoLabel == EmbeddedStrings.ReadString( 75151 ) )
				{
					radioLink.SendCommand( EmbeddedStrings.ReadString( 75160 ) + alias + EmbeddedStrings.ReadString( 18086 ), true ) ;
					// Stores into fixed row 0 or 9, independent of bankIndex.
					ChannelNames.Rows[0][1] = alias ;
				}
				else
				{
					radioLink.SendCommand( EmbeddedStrings.ReadString( 75177 ) + alias + EmbeddedStrings.ReadString( 18086 ), true ) ;
					ChannelNames.Rows[9][1] = alias ;
				}
			}
		}

		/// <summary>
		/// Writes offset 1 or CodeLength, the slots GetTooltip reads; like the other setters, it
		/// sends the value as the slot's whole content.
		/// </summary>
		public void AppendNote( string note, string NoLabel )
		{
			if ( CurrentMode != EmbeddedStrings.ReadString( 19780 ) )
			{
				if ( NoLabel == EmbeddedStrings.ReadString( 75151 ) )
				{
					radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 1 ).PadLeft( 3, '0' ) + note + EmbeddedStrings.ReadString( 18086 ), true ) ;
				}
				else
				{
					// Uses the same CodeLength-based address as the matching read in GetTooltip,
					// so both move together when CodeLength changes.
					radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + CodeLength ).PadLeft( 3, '0' ) + note + EmbeddedStrings.ReadString( 18086 ), true ) ;
				}
			}
			else
			{
				if ( NoLabel == EmbeddedStrings.ReadString( 75151 ) )
				{
					radioLink.SendCommand( EmbeddedStrings.ReadString( 75262 ) + note + EmbeddedStrings.ReadString( 18086 ), true ) ;
					ChannelNames.Rows[1][1] = note ;
				}
				else
				{
					radioLink.SendCommand( EmbeddedStrings.ReadString( 75279 ) + note + EmbeddedStrings.ReadString( 18086 ), true ) ;
					// The local row is CodeLength itself, matching the CodeLength position that
					// the second group uses in link mode.
					ChannelNames.Rows[CodeLength][1] = note ;
				}
			}
		}

		/// <summary>
		/// Writes offset 2 or 11, the slots GetPrefix reads; the text is sent as the slot's
		/// content, like the other setters.
		/// </summary>
		public void InsertBefore( string text, string NoLabel )
		{
			if ( CurrentMode != EmbeddedStrings.ReadString( 19780 ) )
			{
				if ( NoLabel == EmbeddedStrings.ReadString( 75151 ) )
				{
					radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 2 ).PadLeft( 3, '0' ) + text + EmbeddedStrings.ReadString( 18086 ), true ) ;
				}
				else
				{
					radioLink.SendCommand( EmbeddedStrings.ReadString( 51583 ) + Convert.ToString( bankIndex + 11 ).PadLeft( 3, '0' ) + text + EmbeddedStrings.ReadString( 18086 ), true ) ;
				}
			}
			else
			{
				if ( NoLabel == EmbeddedStrings.ReadString( 75151 ) )
				{
					radioLink.SendCommand( EmbeddedStrings.ReadString( 75296 ) + text + EmbeddedStrings.ReadString( 18086 ), true ) ;
					// Rows 2 and 11 mirror offsets 2 and 11 of the link addresses, without the
					// bankIndex term.
					ChannelNames.Rows[2][1] = text ;
				}
				else
				{
					radioLink.SendCommand( EmbeddedStrings.ReadString( 75313 ) + text + EmbeddedStrings.ReadString( 18086 ), true ) ;
					ChannelNames.Rows[11][1] = text ;
				}
			}
		}
	}
}
