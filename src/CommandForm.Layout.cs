namespace RadioControl
{
    public partial class CommandForm
    {
        /// <summary>
        /// The designer layout is not in the project; this builds what the code uses. Panel18, whose
        /// skin colours OnFormLoad2 reads, holds the front page Panel01 and one panel a group:
        /// Button01 to Button03 open them, each group's page buttons bring a page forward and load
        /// it, and its last button returns to the front page. Each menu control sits on the page
        /// whose loader fills it and sends through the handler that stores the same menu slot.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ClientSize = new System.Drawing.Size(500, 420);
            Panel18 = MenuLayout.Panel();
            Controls.Add(Panel18);
            Panel01 = MenuLayout.Panel();
            Panel02 = MenuLayout.Panel();
            Panel13 = MenuLayout.Panel();
            Panel15 = MenuLayout.Panel();
            Panel18.Controls.AddRange(new System.Windows.Forms.Control[] { Panel01, Panel02, Panel13, Panel15 });
            MenuLayout.Group(Panel01, new[] { Button01 = MenuLayout.Button(OpenGeneralPanel), Button02 = MenuLayout.Button(OpenNetworkPanel), Button03 = MenuLayout.Button(OpenStoragePanel) });
            MenuLayout.Group(Panel02, new[] { Button10 = MenuLayout.Button(HighlightButtonOne), Button09 = MenuLayout.Button(HighlightButtonTwo), Button08 = MenuLayout.Button(HighlightButtonThree), Button07 = MenuLayout.Button(HighlightButtonFour), Button06 = MenuLayout.Button(HighlightButtonFive), Button05 = MenuLayout.Button(ShowFirstMenu), Button04 = MenuLayout.Button(ShowSecondMenu), Button14 = MenuLayout.Button(ShowBasePanelFromFirst) },
                Panel03 = MenuLayout.Panel(), Panel04 = MenuLayout.Panel(), Panel05 = MenuLayout.Panel(), Panel06 = MenuLayout.Panel(), Panel07 = MenuLayout.Panel(), Panel08 = MenuLayout.Panel(), Panel09 = MenuLayout.Panel());
            MenuLayout.Group(Panel13, new[] { Button13 = MenuLayout.Button(ShowThirdMenu), Button12 = MenuLayout.Button(ShowFourthMenu), Button11 = MenuLayout.Button(ShowFifthMenu), Button18 = MenuLayout.Button(ShowBasePanelFromSecond) },
                Panel10 = MenuLayout.Panel(), Panel11 = MenuLayout.Panel(), Panel12 = MenuLayout.Panel());
            MenuLayout.Group(Panel15, new[] { Button15 = MenuLayout.Button(ShowSixthMenu), Button16 = MenuLayout.Button(ShowEighthMenu), Button17 = MenuLayout.Button(ShowSeventhMenu), Button19 = MenuLayout.Button(ShowBasePanelFromThird) },
                Panel14 = MenuLayout.Panel(), Panel16 = MenuLayout.Panel(), Panel17 = MenuLayout.Panel());
            MenuLayout.Page(Panel03,
                ComboBox10 = MenuLayout.Combo(OnMenuItem0Changed),
                ComboBox14 = MenuLayout.Combo(OnMenuItem1Changed),
                ComboBox13 = MenuLayout.Combo(OnMenuItem2Changed),
                ComboBox02 = MenuLayout.Combo(OnMenuItem3Changed, 100),
                ComboBox11 = MenuLayout.Combo(OnMenuItem4Changed, 10),
                ComboBox12 = MenuLayout.Combo(OnMenuItem5Changed, 100),
                ComboBox01 = MenuLayout.Combo(OnMenuItem6Changed, 10),
                ComboBox03 = MenuLayout.Combo(OnMenuItem7Changed, 10),
                ComboBox04 = MenuLayout.Combo(OnMenuItem8Changed),
                ComboBox05 = MenuLayout.Combo(OnMenuItem9Changed, 10),
                ComboBox06 = MenuLayout.Combo(OnMenuItem10Changed, 10),
                ComboBox07 = MenuLayout.Combo(OnMenuItem11Changed, 10),
                ComboBox08 = MenuLayout.Combo(OnMenuItem12Changed),
                ComboBox09 = MenuLayout.Combo(OnMenuItem13Changed, 10));
            MenuLayout.Page(Panel04,
                ComboBox24 = MenuLayout.Combo(OnMenuItem14Changed),
                ComboBox19 = MenuLayout.Combo(OnMenuItem15Changed),
                ComboBox18 = MenuLayout.Combo(OnMenuItem16Changed),
                ComboBox20 = MenuLayout.Combo(OnMenuItem17Changed, 100),
                ComboBox25 = MenuLayout.Combo(OnMenuItem18Changed, 10),
                ComboBox26 = MenuLayout.Combo(OnMenuItem19Changed, 100),
                ComboBox27 = MenuLayout.Combo(OnMenuItem20Changed, 10),
                ComboBox21 = MenuLayout.Combo(OnMenuItem21Changed, 10),
                ComboBox15 = MenuLayout.Combo(OnMenuItem22Changed),
                ComboBox22 = MenuLayout.Combo(OnMenuItem23Changed, 10),
                ComboBox23 = MenuLayout.Combo(OnMenuItem24Changed, 10),
                ComboBox28 = MenuLayout.Combo(OnPrimaryItemPad4Code25),
                ComboBox29 = MenuLayout.Combo(OnPrimaryIndexCode26, 10),
                ComboBox16 = MenuLayout.Combo(OnPrimaryItemPad3Code27, 10),
                ComboBox17 = MenuLayout.Combo(OnPrimaryIndexCode28, 10));
            MenuLayout.Page(Panel05,
                ComboBox40 = MenuLayout.Combo(OnSecondaryItemPad4Code29),
                ComboBox36 = MenuLayout.Combo(OnSecondaryItemPad4Code30),
                ComboBox35 = MenuLayout.Combo(OnSecondaryItemPad4Code31),
                ComboBox37 = MenuLayout.Combo(OnSecondaryIndexPad2Code32, 100),
                ComboBox41 = MenuLayout.Combo(OnSecondaryIndexCode33, 10),
                ComboBox42 = MenuLayout.Combo(OnSecondaryIndexPad2Code34, 100),
                ComboBox43 = MenuLayout.Combo(OnSecondaryIndexCode35, 10),
                ComboBox38 = MenuLayout.Combo(OnSecondaryIndexCode36, 10),
                ComboBox32 = MenuLayout.Combo(OnSecondaryItemPad3Code37),
                ComboBox39 = MenuLayout.Combo(OnSecondaryIndexCode38, 10),
                ComboBox30 = MenuLayout.Combo(OnSecondaryItemPad4Code39),
                ComboBox31 = MenuLayout.Combo(OnSecondaryIndexCode40, 10),
                ComboBox33 = MenuLayout.Combo(OnSecondaryItemPad3Code41),
                ComboBox34 = MenuLayout.Combo(OnSecondaryIndexCode42, 10));
            MenuLayout.Page(Panel06,
                ComboBox55 = MenuLayout.Combo(OnTertiaryItemPad4Code45),
                ComboBox51 = MenuLayout.Combo(OnTertiaryItemPad4Code46),
                ComboBox50 = MenuLayout.Combo(OnTertiaryItemPad4Code47),
                ComboBox44 = MenuLayout.Combo(OnTertiaryIndexCode48, 10),
                ComboBox52 = MenuLayout.Combo(OnTertiaryIndexPad2Code50, 100),
                ComboBox56 = MenuLayout.Combo(OnTertiaryIndexCode51, 10),
                ComboBox57 = MenuLayout.Combo(OnTertiaryIndexPad2Code52, 100),
                ComboBox58 = MenuLayout.Combo(OnTertiaryIndexCode53, 10),
                ComboBox53 = MenuLayout.Combo(OnTertiaryIndexCode54, 10),
                ComboBox47 = MenuLayout.Combo(OnTertiaryItemPad3Code55),
                ComboBox45 = MenuLayout.Combo(OnTertiaryIndexCode56, 10),
                ComboBox54 = MenuLayout.Combo(OnTertiaryIndexCode57, 10),
                ComboBox46 = MenuLayout.Combo(OnInputIndexChanged, 10),
                ComboBox48 = MenuLayout.Combo(OnInputItemChanged, 10),
                ComboBox49 = MenuLayout.Combo(OnInputSecondaryIndexChanged, 10));
            MenuLayout.Page(Panel07,
                ComboBox68 = MenuLayout.Combo(OnOutputItemChangedFirst),
                ComboBox64 = MenuLayout.Combo(OnOutputItemChangedSecond),
                ComboBox63 = MenuLayout.Combo(OnOutputItemChangedThird),
                ComboBox59 = MenuLayout.Combo(OnOutputIndexChangedFirst, 10),
                ComboBox72 = MenuLayout.Combo(OnOutputIndexChangedSecond, 10),
                ComboBox65 = MenuLayout.Combo(OnOutputIndexPaddedChangedFirst, 100),
                ComboBox69 = MenuLayout.Combo(OnOutputIndexChangedThird, 10),
                ComboBox70 = MenuLayout.Combo(OnOutputIndexPaddedChangedSecond, 100),
                ComboBox71 = MenuLayout.Combo(OnOutputIndexChangedFourth, 10),
                ComboBox66 = MenuLayout.Combo(OnOutputIndexChangedFifth, 10),
                ComboBox62 = MenuLayout.Combo(OnOutputItemPaddedChangedFourth),
                ComboBox60 = MenuLayout.Combo(OnOutputIndexChangedSixth, 10),
                ComboBox67 = MenuLayout.Combo(OnOutputIndexChangedSeventh, 10),
                ComboBox61 = MenuLayout.Combo(OnOutputIndexChangedEighth, 10));
            MenuLayout.Page(Panel08,
                ComboBox77 = MenuLayout.Combo(OnLevelIndexChangedFirst, 10),
                ComboBox76 = MenuLayout.Combo(OnLevelIndexChangedSecond, 10),
                ComboBox75 = MenuLayout.Combo(OnLevelIndexChangedThird, 10),
                ComboBox74 = MenuLayout.Combo(OnLevelIndexChangedFourth, 10),
                ComboBox73 = MenuLayout.Combo(OnLevelItemPaddedChanged));
            MenuLayout.Page(Panel09,
                ComboBox83 = MenuLayout.Combo(OnMuteIndexChangedFirst, 10),
                ComboBox82 = MenuLayout.Combo(OnMuteIndexChangedSecond, 10),
                ComboBox81 = MenuLayout.Combo(OnMuteIndexChangedThird, 10),
                ComboBox80 = MenuLayout.Combo(OnMuteIndexChangedFourth, 10),
                ComboBox79 = MenuLayout.Combo(OnMuteIndexChangedFifth, 10),
                ComboBox78 = MenuLayout.Combo(OnMuteIndexChangedSixth, 10));
            MenuLayout.Page(Panel10,
                ComboBox93 = MenuLayout.Combo(OnPresetItemPaddedChangedFirst),
                ComboBox88 = MenuLayout.Combo(OnPresetItemPaddedChangedSecond),
                ComboBox87 = MenuLayout.Combo(SendPrimarySelection88),
                ComboBox89 = MenuLayout.Combo(SendPrimarySelection89, 100),
                ComboBox94 = MenuLayout.Combo(SendPrimarySelection90, 10),
                ComboBox95 = MenuLayout.Combo(SendPrimarySelection91, 100),
                ComboBox96 = MenuLayout.Combo(SendPrimarySelection92, 10),
                ComboBox90 = MenuLayout.Combo(SendPrimarySelection93, 10),
                ComboBox85 = MenuLayout.Combo(SendPrimarySelection94),
                ComboBox91 = MenuLayout.Combo(SendPrimarySelection95, 10),
                ComboBox92 = MenuLayout.Combo(SendPrimarySelection96, 10),
                ComboBox101 = MenuLayout.Combo(SendPrimarySelection97, 100),
                ComboBox84 = MenuLayout.Combo(SendPrimarySelection98, 10),
                ComboBox100 = MenuLayout.Combo(SendPrimarySelection99, 10),
                ComboBox86 = MenuLayout.Combo(SendPrimarySelection100, 10),
                ComboBox98 = MenuLayout.Combo(SendPrimarySelection101, 10),
                ComboBox97 = MenuLayout.Combo(SendPrimarySelection102, 10));
            MenuLayout.Page(Panel11,
                ComboBox104 = MenuLayout.Combo(SendSecondarySelection103, 10),
                ComboBox105 = MenuLayout.Combo(SendSecondarySelection104, 10),
                ComboBox107 = MenuLayout.Combo(SendSecondarySelection105, 10),
                ComboBox106 = MenuLayout.Combo(SendSecondarySelection106, 10),
                ComboBox103 = MenuLayout.Combo(SendSecondarySelection107),
                ComboBox102 = MenuLayout.Combo(SendSecondarySelection108, 10),
                NumericUpDown01 = MenuLayout.Spin(SendSecondarySelection109));
            MenuLayout.Page(Panel12,
                ComboBox99 = MenuLayout.Combo(SendTertiarySelection110, 10));
            MenuLayout.Page(Panel14,
                ComboBox113 = MenuLayout.Combo(SendQuaternarySelection111, 10),
                ComboBox112 = MenuLayout.Combo(SendQuaternarySelection112, 10),
                ComboBox111 = MenuLayout.Combo(SendQuaternarySelection113, 10),
                ComboBox110 = MenuLayout.Combo(SendQuaternarySelection114, 10),
                ComboBox109 = MenuLayout.Combo(SendQuaternarySelection115, 10),
                ComboBox108 = MenuLayout.Combo(SendQuaternarySelection128));
            MenuLayout.Page(Panel16,
                ComboBox118 = MenuLayout.Combo(SendQuinarySelection129, 10),
                ComboBox117 = MenuLayout.Combo(SendSignedHourSelection),
                ComboBox116 = MenuLayout.Combo(SendHourSelection),
                ComboBox115 = MenuLayout.Combo(SendMinuteSelection),
                ComboBox114 = MenuLayout.Combo(SendHourIndexSelection, 10));
            MenuLayout.Page(Panel17,
                NumericUpDown05 = MenuLayout.Spin(SendStartValue),
                NumericUpDown04 = MenuLayout.Spin(SendEndValue),
                NumericUpDown02 = MenuLayout.Spin(SendOffsetValue),
                NumericUpDown03 = MenuLayout.Spin(SendIntervalValue),
                ComboBox121 = MenuLayout.Combo(SendStartIndexValue, 10),
                ComboBox120 = MenuLayout.Combo(SendDurationSelection),
                ComboBox119 = MenuLayout.Combo(SendDurationIndex, 10));
            Load += OnFormLoad2;
            Load += OnFormLoad;
            FormClosing += OnFormClosing;
        }
    }
}
