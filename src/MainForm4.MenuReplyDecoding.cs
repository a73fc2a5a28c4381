/*
 * Translates between short codes and display labels using pairs of entries in the embedded string
 * table. It also applies one reply message to the parameter grid held in DetailTable.
 * ApplyParameterValue reads a row number and a raw value from the message and keeps the raw text
 * in column 9. It then writes a display value into column 3, chosen by the row's type in column 4,
 * using column 2 as an option list and columns 5 to 7 as scaling data. LabelFromCode and
 * CodeFromLabel use the same pairs in opposite directions, so any pair change must be made in
 * both.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm4: Form, IRecordStore
	{
		/// <summary>
		/// Compares the input against each code in turn and returns the paired label for the first
		/// match; input that matches no code is returned unchanged.
		/// </summary>
		private string LabelFromCode(string value)
        {
			string str = value;
			if (str == EmbeddedStrings.ReadString(17677))
			{
				value = EmbeddedStrings.ReadString(7125);
			}
			else if (str == EmbeddedStrings.ReadString(17654))
			{
				value = EmbeddedStrings.ReadString(7365);
			}
			else if (str == EmbeddedStrings.ReadString(17680))
			{
				value = EmbeddedStrings.ReadString(7150);
			}
			else if (str == EmbeddedStrings.ReadString(23810))
			{
				value = EmbeddedStrings.ReadString(8296);
			}
			else if (str == EmbeddedStrings.ReadString(23813))
			{
				value = EmbeddedStrings.ReadString(8291);
			}
			else if (str == EmbeddedStrings.ReadString(17651))
			{
				value = EmbeddedStrings.ReadString(54790);
			}
			else if (str == EmbeddedStrings.ReadString(23816))
			{
				value = EmbeddedStrings.ReadString(39839);
			}
			else if (str == EmbeddedStrings.ReadString(23819))
			{
				value = EmbeddedStrings.ReadString(54807);
			}
			else if (str == EmbeddedStrings.ReadString(23822))
			{
				value = EmbeddedStrings.ReadString(54818);
			}
			else if (str == EmbeddedStrings.ReadString(54775))
			{
				value = EmbeddedStrings.ReadString(39868);
			}
			else if (str == EmbeddedStrings.ReadString(54778))
			{
				value = EmbeddedStrings.ReadString(39881);
			}
			else if (str == EmbeddedStrings.ReadString(54781))
			{
				value = EmbeddedStrings.ReadString(39890);
			}
			else if(str == EmbeddedStrings.ReadString(54784))
			{
				value = EmbeddedStrings.ReadString(39901);
			}

			return value;
		}

		/// <summary>
		/// Reverses LabelFromCode pair for pair, so a code turned into a label and back comes out
		/// as the same code; input that matches no label is returned as is.
		/// </summary>
		private string CodeFromLabel(string value)
        {
			string str = value;
			if (str == EmbeddedStrings.ReadString(7125))
			{
				value = EmbeddedStrings.ReadString(17677);
			}
			else if (str == EmbeddedStrings.ReadString(7365))
			{
				value = EmbeddedStrings.ReadString(17654);
			}
			else if (str == EmbeddedStrings.ReadString(7150))
			{
				value = EmbeddedStrings.ReadString(17680);
			}
			else if (str == EmbeddedStrings.ReadString(8296))
			{
				value = EmbeddedStrings.ReadString(23810);
			}
			else if(str == EmbeddedStrings.ReadString(8291))
			{
				value = EmbeddedStrings.ReadString(23813);
			}
			else if (str == EmbeddedStrings.ReadString(54790))
			{
				value = EmbeddedStrings.ReadString(17651);
			}
			else if (str == EmbeddedStrings.ReadString(39839))
			{
				value = EmbeddedStrings.ReadString(23816);
			}
			else if (str == EmbeddedStrings.ReadString(54807))
			{
				value = EmbeddedStrings.ReadString(23819);
			}
			else if (str == EmbeddedStrings.ReadString(54818))
			{
				value = EmbeddedStrings.ReadString(23822);
			}
			else if (str == EmbeddedStrings.ReadString(39868))
			{
				value = EmbeddedStrings.ReadString(54775);
			}
			else if (str == EmbeddedStrings.ReadString(39881))
			{
				value = EmbeddedStrings.ReadString(54778);
			}
			else if (str == EmbeddedStrings.ReadString(39890))
			{
				value = EmbeddedStrings.ReadString(54781);
			}
			else if(str == EmbeddedStrings.ReadString(39901))
			{
				value = EmbeddedStrings.ReadString(54784);
			}
			return value;
		}

		/// <summary>
		/// Any exception is swallowed, such as a short message, a non-numeric row or value, or a
		/// row out of range. The grid is then left as far as it got, so column 9 may already hold
		/// the raw value when a later step fails.
		/// </summary>
		private void ApplyParameterValue(string message)
        {
			string str = "";
			double num;
			string str1 = "";
			string str2 = "";
			string str3 = "";
			string str4 = "";
			int num1 = 0;
			string str5 = "";
			try
			{
				// Characters 2 to 4 hold the one-based row number, so 012 there updates row index
				// 11; everything from character 5 on is the raw value.
				str3 = message.Substring(2, 3);
				int num2 = Convert.ToInt32(str3) - 1;
				str = message.Substring(5, message.Length - 5);
				str2 = Convert.ToString(DetailTable.Rows[num2][2]);
				str1 = Convert.ToString(DetailTable.Rows[num2][4]);
				DetailTable.Rows[num2][9] = str;
				string str6 = "";
				string str7 = str1;
				// The type in column 4 decides how the raw value becomes the column 3 text; a type
				// matching no branch leaves column 3 as it was.
				if (str7 == EmbeddedStrings.ReadString(54844))
				{
					// Parsing and reformatting drops leading zeros, so 007 shows as 7.
					num = Convert.ToDouble(str);
					DetailTable.Rows[num2][3] = Convert.ToString(num);
				}
				else if (str7 == EmbeddedStrings.ReadString(11060))
				{
					// Searches the column 2 option list for the value followed by a suffix from
					// the string table. The label starts two characters past the match and runs to
					// the next comma, skipping one more leading character when the combined key is
					// not two characters long.
					str4 = str + EmbeddedStrings.ReadString(11169);
					num1 = str2.IndexOf(str4) + 2;
					str5 = str2.Substring(num1);
					if (str4.Length == 2)
					{
						str6 = str5.Substring(0, str5.IndexOf(','));
					}
					else
					{
						str6 = str5.Substring(1, str5.IndexOf(',') - 1);
					}
					DetailTable.Rows[num2][3] = str6;
				}
				else if (str7 == EmbeddedStrings.ReadString(54859))
				{
					// The raw value is shown exactly as received.
					DetailTable.Rows[num2][3] = str;
				}
				else if (str7 == EmbeddedStrings.ReadString(11125))
				{
					num = Convert.ToDouble(str);
					// Zero selects the fixed text in column 5. Otherwise the result is column 6
					// plus column 7 times (value minus one), so 10, 5 and value 3 give 10 + 5 * 2
					// = 20.
					if (num != 0)
					{
						double num3 = Convert.ToDouble(DetailTable.Rows[num2][6]);
						double num4 = Convert.ToDouble(DetailTable.Rows[num2][7]);
						DetailTable.Rows[num2][3] = Convert.ToString((num3 + (num4 * (num - 1))));
					}
					else
					{
						DetailTable.Rows[num2][3] = DetailTable.Rows[num2][5];
					}
				}
				else if (str7 == EmbeddedStrings.ReadString(54872))
				{
					num = Convert.ToDouble(str);
					DetailTable.Rows[num2][3] = Convert.ToString(num);
				}
				else if (str7 == EmbeddedStrings.ReadString(54901))
				{
					// Divides by ten, so 125 becomes 12.5.
					num = Convert.ToDouble(str) / 10;
					DetailTable.Rows[num2][3] = Convert.ToString(num);
				}
				else if (str7 == EmbeddedStrings.ReadString(209055))
				{
					num = Convert.ToDouble(str);
					// Exactly 1000 is shown as a fixed string from the table instead of a number.
					if (num == 1000)
					{
						DetailTable.Rows[num2][3] = EmbeddedStrings.ReadString(209150);
					}
					else
					{
						DetailTable.Rows[num2][3] = Convert.ToString(num);
					}
				}
				else if (str7 == EmbeddedStrings.ReadString(209080))
				{
					// Inverts the sign, so 30 is shown as -30.
					num = Convert.ToDouble(str) * -1;
					DetailTable.Rows[num2][3] = Convert.ToString(num);
				}
				else if (str7 == EmbeddedStrings.ReadString(11075))
				{
					// Repeats the option-list lookup of the earlier branch for a second type code.
					str4 = str + EmbeddedStrings.ReadString(11169);
					num1 = str2.IndexOf(str4) + 2;
					str5 = str2.Substring(num1);
					if (str4.Length == 2)
					{
						str6 = str5.Substring(0, str5.IndexOf(','));
					}
					else
					{
						str6 = str5.Substring(1, str5.IndexOf(',') - 1);
					}
					DetailTable.Rows[num2][3] = str6;
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
