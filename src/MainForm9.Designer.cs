using System;

namespace RadioControl {
    public partial class MainForm9 : System.Windows.Forms.Form, IRecordStore {
        private string MapCode(string code) {
            string key = code;
            switch(Fnv1aHash.ComputeHash(key)) {
                case 3177013790:
                    if(key == EmbeddedStrings.ReadString(7125)) {
                        code = EmbeddedStrings.ReadString(17677);
                    }
                    break;
                case 349125634:
                    if(key == EmbeddedStrings.ReadString(39868)) {
                        code = EmbeddedStrings.ReadString(54775);
                    }
                    break;
                case 1775894207:
                    if(key == EmbeddedStrings.ReadString(7150)) {
                        code = EmbeddedStrings.ReadString(17680);
                    }
                    break;
                case 2144560540:
                    if(key == EmbeddedStrings.ReadString(8296)) {
                        code = EmbeddedStrings.ReadString(23810);
                    }
                    break;
                case 534056211:
                    if(key == EmbeddedStrings.ReadString(8291)) {
                        code = EmbeddedStrings.ReadString(23813);
                    }
                    break;
                case 1910873968:
                    if(key == EmbeddedStrings.ReadString(54790)) {
                        code = EmbeddedStrings.ReadString(17651);
                    }
                    break;
                case 2766044364:
                    if(key == EmbeddedStrings.ReadString(39839)) {
                        code = EmbeddedStrings.ReadString(23816);
                    }
                    break;
                case 2594296841:
                    if(key == EmbeddedStrings.ReadString(54807)) {
                        code = EmbeddedStrings.ReadString(23819);
                    }
                    break;
                case 2954078747:
                    if(key == EmbeddedStrings.ReadString(54818)) {
                        code = EmbeddedStrings.ReadString(23822);
                    }
                    break;
                case 2274198551:
                    if(key == EmbeddedStrings.ReadString(39881)) {
                        code = EmbeddedStrings.ReadString(54778);
                    }
                    break;
                case 2443298270:
                    if(key == EmbeddedStrings.ReadString(39890)) {
                        code = EmbeddedStrings.ReadString(54781);
                    }
                    break;
                case 523130300:
                    if(key == EmbeddedStrings.ReadString(39901)) {
                        code = EmbeddedStrings.ReadString(54784);
                    }
                    break;
                case 2573982337:
                    if(key == EmbeddedStrings.ReadString(7365)) {
                        code = EmbeddedStrings.ReadString(17654);
                    }
                    break;
                case 3266281859:
                    if(key == EmbeddedStrings.ReadString(54835)) {
                        code = EmbeddedStrings.ReadString(54787);
                    }
                    break;
            }
            return code;
        }

        private void ApplyEntry(string entry) {
            string value = "";
            double number = 0;
            string kind = "";
            string options = "";
            string indexText = "";
            string key = "";
            int start = 0;
            string rest = "";

            indexText = entry.Substring(2, 3);
            int row = Convert.ToInt32(indexText) - 1;
            value = entry.Substring(5, entry.Length - 5);
            options = Convert.ToString(ChannelList.Rows[row][2]);
            kind = Convert.ToString(ChannelList.Rows[row][4]);
            ChannelList.Rows[row][9] = value;
            string result = "";

            switch(Fnv1aHash.ComputeHash(kind)) {
                case 2553320456:
                    if(kind == EmbeddedStrings.ReadString(54844)) {
                        number = Convert.ToDouble(value);
                        ChannelList.Rows[row][3] = Convert.ToString(number);
                    }
                    break;
                case 2010497622:
                    if(kind == EmbeddedStrings.ReadString(11060)) {
                        key = value + EmbeddedStrings.ReadString(11169);
                        start = options.IndexOf(key) + 2;
                        rest = options.Substring(start);

                        if(key.Length == 2) {
                            result = rest.Substring(0, rest.IndexOf(','));
                        }
                        else {
                            result = rest.Substring(1, rest.IndexOf(',') - 1);
                        }

                        ChannelList.Rows[row][3] = result;
                    }
                    break;
                case 4127814520:
                    if(kind == EmbeddedStrings.ReadString(54859)) {
                        ChannelList.Rows[row][3] = value;
                    }
                    break;
                case 1045316284:
                    if(kind == EmbeddedStrings.ReadString(11125)) {
                        number = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);

                        if(number == 0) {
                            ChannelList.Rows[row][3] = ChannelList.Rows[row][5];
                        }
                        else {
                            double baseValue = Convert.ToDouble(ChannelList.Rows[row][6]);
                            double step = Convert.ToDouble(ChannelList.Rows[row][7]);
                            ChannelList.Rows[row][3] = Convert.ToString(baseValue + step * (number - 1));
                        }
                    }
                    break;
                case 423273705:
                    if(kind == EmbeddedStrings.ReadString(54872)) {
                        number = Convert.ToDouble(value);
                        ChannelList.Rows[row][3] = Convert.ToString(number);
                    }
                    break;
                case 2584856670:
                    if(kind == EmbeddedStrings.ReadString(54901)) {
                        number = Convert.ToDouble(value) / 10;
                        ChannelList.Rows[row][3] = Convert.ToString(number);
                    }
                    break;
                case 404032618:
                    if(kind == EmbeddedStrings.ReadString(11096)) {
                        key = value + EmbeddedStrings.ReadString(11169);
                        start = options.IndexOf(key) + 2;
                        rest = options.Substring(start);

                        if(key.Length == 2) {
                            result = rest.Substring(0, rest.IndexOf(','));
                        }
                        else {
                            result = rest.Substring(1, rest.IndexOf(',') - 1);
                        }

                        ChannelList.Rows[row][3] = result;
                    }
                    break;
            }

        }
    }
}
