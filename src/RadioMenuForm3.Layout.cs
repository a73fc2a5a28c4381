namespace RadioControl
{
    public partial class RadioMenuForm3
    {
        private System.Windows.Forms.ComboBox primaryItem50Combo, primaryIndex51Combo, fifthPrefix73Combo, fifthPrefix74Combo, fifthPrefix75Combo, fifthPrefix76Combo, channelNameCombo, secondPrefix78Combo, channelIndexCombo, channelIndexRawCombo, channelIndexPaddedCombo, channelOrdinalCombo, secondPrefix83Combo, channelIndexSevenCombo, channelIndexNineCombo, channelIndexElevenCombo, zoneIndexCombo, zoneIndexRawCombo, zoneIndexPaddedCombo, thirdPrefix92Combo, fourthPrefix93Combo, stageIndexCombo, stageOrdinalCombo, stagePaddedCombo, groupIndexCombo, groupIndexLocalCombo, bankIndexCombo;

        /// <summary>
        /// The designer layout is not in the project; this builds what the code uses. panel14, whose
        /// skin colours LoadColorScheme reads, holds the front page panel15 and one panel a group:
        /// button14 to button16 open them, each group's page buttons bring a page forward and load
        /// it, and its last button returns to the front page. Each menu control sits on the page
        /// whose loader fills it and sends through the handler that stores the same menu slot.
        /// A handler whose slot's control is taken by another handler of that slot gets a blank
        /// list of its own, after the controls of the page that holds the slot.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ClientSize = new System.Drawing.Size(500, 420);
            panel14 = MenuLayout.Panel();
            Controls.Add(panel14);
            panel15 = MenuLayout.Panel();
            panel1 = MenuLayout.Panel();
            panel9 = MenuLayout.Panel();
            panel11 = MenuLayout.Panel();
            panel14.Controls.AddRange(new System.Windows.Forms.Control[] { panel15, panel1, panel9, panel11 });
            MenuLayout.Group(panel15, new[] { button14 = MenuLayout.Button(OnVfoTabClick), button15 = MenuLayout.Button(OnSquelchTabClick), button16 = MenuLayout.Button(OnToneTabClick) });
            MenuLayout.Group(panel1, new[] { button5 = MenuLayout.Button(OnModeTabClick), button4 = MenuLayout.Button(OnFunctionTabClick), button3 = MenuLayout.Button(OnScanTabClick), button2 = MenuLayout.Button(OnMemoryTabClick), button1 = MenuLayout.Button(OnSettingsTabClick), button8 = MenuLayout.Button(OnBannerOneClick) },
                panel2 = MenuLayout.Panel(), panel3 = MenuLayout.Panel(), panel4 = MenuLayout.Panel(), panel5 = MenuLayout.Panel(), panel6 = MenuLayout.Panel());
            MenuLayout.Group(panel9, new[] { button7 = MenuLayout.Button(OnLevelTabClick), button6 = MenuLayout.Button(OnMeterTabClick), button12 = MenuLayout.Button(OnBannerTwoClick) },
                panel7 = MenuLayout.Panel(), panel8 = MenuLayout.Panel());
            MenuLayout.Group(panel11, new[] { button9 = MenuLayout.Button(OnCallTabClick), button10 = MenuLayout.Button(OnMiscTabClick), button11 = MenuLayout.Button(OnDisplayTabClick), button13 = MenuLayout.Button(OnBannerThreeClick) },
                panel10 = MenuLayout.Panel(), panel12 = MenuLayout.Panel(), panel13 = MenuLayout.Panel());
            MenuLayout.Page(panel2,
                combo78 = MenuLayout.Combo(OnPrimaryOption0Changed),
                combo80 = MenuLayout.Combo(OnPrimaryOption1Changed),
                combo79 = MenuLayout.Combo(OnPrimaryOption2Changed),
                combo7 = MenuLayout.Combo(OnPrimaryOption3Changed),
                combo11 = MenuLayout.Combo(OnPrimaryOption4Changed),
                combo10 = MenuLayout.Combo(OnPrimaryOption5Changed),
                combo2 = MenuLayout.Combo(OnPrimaryOption6Changed, 100),
                combo8 = MenuLayout.Combo(OnPrimaryOption7Changed, 10),
                combo9 = MenuLayout.Combo(OnPrimaryOption8Changed, 10),
                combo1 = MenuLayout.Combo(OnPrimaryOption9Changed, 10),
                combo3 = MenuLayout.Combo(OnPrimaryOption10Changed),
                combo4 = MenuLayout.Combo(OnPrimaryOption11Changed),
                combo5 = MenuLayout.Combo(OnPrimaryOption12Changed, 10),
                combo105 = MenuLayout.Combo(OnPrimaryOption13Changed, 10),
                combo6 = MenuLayout.Combo(OnPrimaryOption14Changed, 10));
            MenuLayout.Page(panel3,
                combo83 = MenuLayout.Combo(OnSecondaryOption15Changed),
                combo82 = MenuLayout.Combo(OnSecondaryOption16Changed),
                combo81 = MenuLayout.Combo(OnSecondaryOption17Changed),
                combo18 = MenuLayout.Combo(OnSecondaryOption18Changed),
                combo15 = MenuLayout.Combo(OnSecondaryOption19Changed),
                combo14 = MenuLayout.Combo(OnSecondaryOption20Changed),
                combo16 = MenuLayout.Combo(OnSecondaryOption21Changed, 100),
                combo19 = MenuLayout.Combo(OnSecondaryOption22Changed, 10),
                combo20 = MenuLayout.Combo(OnSecondaryOption23Changed, 10),
                combo21 = MenuLayout.Combo(OnSecondaryOption24Changed, 10),
                combo12 = MenuLayout.Combo(OnSecondaryOption25Changed),
                combo102 = MenuLayout.Combo(OnSecondaryOption26Changed, 10),
                combo17 = MenuLayout.Combo(OnSecondaryOption27Changed, 10),
                combo22 = MenuLayout.Combo(OnSecondaryOption28Changed, 10),
                combo13 = MenuLayout.Combo(OnSecondaryOption29Changed, 10));
            MenuLayout.Page(panel4,
                combo89 = MenuLayout.Combo(OnPrimaryItemChanged30),
                combo88 = MenuLayout.Combo(OnPrimaryItemChanged31),
                combo87 = MenuLayout.Combo(OnPrimaryItemChanged32),
                combo29 = MenuLayout.Combo(OnPrimaryItemPad4Changed33),
                combo27 = MenuLayout.Combo(OnPrimaryItemPad4Changed34),
                combo26 = MenuLayout.Combo(OnPrimaryItemPad4Changed35),
                combo28 = MenuLayout.Combo(OnPrimaryIndexPad2Changed36, 100),
                combo30 = MenuLayout.Combo(OnPrimaryIndexChanged37, 10),
                combo31 = MenuLayout.Combo(OnPrimaryIndexPad2Changed38, 100),
                combo32 = MenuLayout.Combo(OnPrimaryIndexChanged39, 10),
                combo24 = MenuLayout.Combo(OnPrimaryItemChanged40),
                combo103 = MenuLayout.Combo(OnPrimaryIndexChanged41, 10),
                combo23 = MenuLayout.Combo(OnPrimaryIndexPad3Changed42, 100),
                combo25 = MenuLayout.Combo(OnPrimaryIndexChanged43, 10),
                primaryItem50Combo = MenuLayout.Combo(OnPrimaryItemChanged50, 10),
                primaryIndex51Combo = MenuLayout.Combo(OnPrimaryIndexChanged51, 10));
            MenuLayout.Page(panel5,
                combo86 = MenuLayout.Combo(OnSecondaryItemChanged44),
                combo85 = MenuLayout.Combo(OnSecondaryItemChanged45),
                combo84 = MenuLayout.Combo(OnSecondaryItemChanged46),
                combo40 = MenuLayout.Combo(OnSecondaryItemPad4Changed47),
                combo37 = MenuLayout.Combo(OnSecondaryItemPad4Changed48),
                combo36 = MenuLayout.Combo(OnSecondaryItemPad4Changed49),
                combo38 = MenuLayout.Combo(OnSecondaryIndexPad2Changed50, 100),
                combo41 = MenuLayout.Combo(OnSecondaryIndexChanged51, 10),
                combo42 = MenuLayout.Combo(OnSecondaryIndexChanged52, 100),
                combo43 = MenuLayout.Combo(OnSecondaryIndexChanged53, 10),
                combo33 = MenuLayout.Combo(OnSecondaryIndexPad3Changed54, 100),
                combo96 = MenuLayout.Combo(OnSecondaryItemChanged55),
                combo39 = MenuLayout.Combo(OnSecondaryIndexChanged56, 10),
                combo34 = MenuLayout.Combo(OnSecondaryItemChanged57, 10),
                combo35 = MenuLayout.Combo(HandleFirstPrefixChanged58, 10));
            MenuLayout.Page(panel6,
                combo92 = MenuLayout.Combo(null),
                combo91 = MenuLayout.Combo(null),
                combo90 = MenuLayout.Combo(null),
                combo50 = MenuLayout.Combo(null),
                combo47 = MenuLayout.Combo(null),
                combo46 = MenuLayout.Combo(null),
                combo48 = MenuLayout.Combo(null, 10),
                combo51 = MenuLayout.Combo(null, 10),
                combo52 = MenuLayout.Combo(null, 10),
                combo53 = MenuLayout.Combo(null, 10),
                combo45 = MenuLayout.Combo(null, 10),
                combo97 = MenuLayout.Combo(null, 10),
                combo49 = MenuLayout.Combo(null, 10),
                combo44 = MenuLayout.Combo(HandleSecondPrefixChanged72, 10));
            MenuLayout.Page(panel7,
                combo95 = MenuLayout.Combo(HandleSecondPrefixChanged73),
                combo94 = MenuLayout.Combo(HandleSecondPrefixChanged74),
                combo93 = MenuLayout.Combo(HandleSecondPrefixChanged75),
                combo60 = MenuLayout.Combo(HandleSecondPrefixChanged76),
                combo56 = MenuLayout.Combo(HandleSecondPrefixChanged77),
                combo55 = MenuLayout.Combo(SendChannelAlias),
                combo57 = MenuLayout.Combo(HandleSecondPrefixChanged79, 10),
                combo61 = MenuLayout.Combo(HandleSecondPrefixChanged80, 100),
                combo62 = MenuLayout.Combo(HandleSecondPrefixChanged81, 10),
                combo63 = MenuLayout.Combo(HandleSecondPrefixChanged82, 100),
                combo54 = MenuLayout.Combo(SendChannelItemPadded3),
                combo98 = MenuLayout.Combo(HandleSecondPrefixChanged84, 10),
                combo58 = MenuLayout.Combo(SendChannelIndexEight, 10),
                combo59 = MenuLayout.Combo(HandleSecondPrefixChanged86, 10),
                combo65 = MenuLayout.Combo(SendChannelIndexTen, 10),
                combo64 = MenuLayout.Combo(HandleThirdPrefixChanged88, 10),
                fifthPrefix73Combo = MenuLayout.Combo(HandleFifthPrefixChanged73, 10),
                fifthPrefix74Combo = MenuLayout.Combo(HandleFifthPrefixChanged74, 10),
                fifthPrefix75Combo = MenuLayout.Combo(HandleFifthPrefixChanged75, 10),
                fifthPrefix76Combo = MenuLayout.Combo(HandleFifthPrefixChanged76, 10),
                channelNameCombo = MenuLayout.Combo(SendChannelName, 10),
                secondPrefix78Combo = MenuLayout.Combo(HandleSecondPrefixChanged78, 100),
                channelIndexCombo = MenuLayout.Combo(SendChannelIndex, 100),
                channelIndexRawCombo = MenuLayout.Combo(SendChannelIndexRaw, 10),
                channelIndexPaddedCombo = MenuLayout.Combo(SendChannelIndexPadded, 100),
                channelOrdinalCombo = MenuLayout.Combo(SendChannelOrdinal, 10),
                secondPrefix83Combo = MenuLayout.Combo(HandleSecondPrefixChanged83, 10),
                channelIndexSevenCombo = MenuLayout.Combo(SendChannelIndexSeven, 10),
                channelIndexNineCombo = MenuLayout.Combo(SendChannelIndexNine, 10),
                channelIndexElevenCombo = MenuLayout.Combo(SendChannelIndexEleven, 10));
            MenuLayout.Page(panel8,
                combo68 = MenuLayout.Combo(HandleThirdPrefixChanged89, 10),
                combo69 = MenuLayout.Combo(HandleThirdPrefixChanged90, 10),
                combo67 = MenuLayout.Combo(HandleThirdPrefixChanged91, 10),
                combo66 = MenuLayout.Combo(SendZoneOrdinal, 10),
                numeric1 = MenuLayout.Spin(SendZoneValue),
                zoneIndexCombo = MenuLayout.Combo(SendZoneIndex, 10),
                zoneIndexRawCombo = MenuLayout.Combo(SendZoneIndexRaw, 10),
                zoneIndexPaddedCombo = MenuLayout.Combo(SendZoneIndexPadded, 100),
                thirdPrefix92Combo = MenuLayout.Combo(HandleThirdPrefixChanged92, 10),
                fourthPrefix93Combo = MenuLayout.Combo(HandleFourthPrefixChanged93, 10));
            MenuLayout.Page(panel10,
                combo101 = MenuLayout.Combo(HandleFourthPrefixChanged94, 10),
                combo71 = MenuLayout.Combo(HandleFourthPrefixChanged95, 10),
                combo70 = MenuLayout.Combo(HandleFourthPrefixChanged96, 10),
                stageIndexCombo = MenuLayout.Combo(SendStageIndex, 10),
                stageOrdinalCombo = MenuLayout.Combo(SendStageOrdinal, 10),
                stagePaddedCombo = MenuLayout.Combo(SendStagePadded, 100));
            MenuLayout.Page(panel12,
                combo72 = MenuLayout.Combo(HandleFourthPrefixChanged97, 10),
                combo100 = MenuLayout.Combo(HandleFourthPrefixChanged98, 10),
                combo99 = MenuLayout.Combo(SendGroupOrdinal, 10),
                combo75 = MenuLayout.Combo(SendGroupOrdinalAlt, 10),
                combo74 = MenuLayout.Combo(SendGroupSignedItem),
                combo73 = MenuLayout.Combo(SendGroupItemPadded),
                groupIndexCombo = MenuLayout.Combo(SendGroupIndex, 10),
                groupIndexLocalCombo = MenuLayout.Combo(SendGroupIndexLocal, 10));
            MenuLayout.Page(panel13,
                numeric4 = MenuLayout.Spin(SendUnitValue),
                combo104 = MenuLayout.Combo(SendUnitIndex, 10),
                numeric9 = MenuLayout.Spin(SendUnitValueAlt),
                numeric8 = MenuLayout.Spin(OnFirstValueChanged),
                numeric2 = MenuLayout.Spin(OnSecondValueChanged),
                numeric7 = MenuLayout.Spin(OnThirdValueChanged),
                numeric6 = MenuLayout.Spin(OnFourthValueChanged),
                numeric3 = MenuLayout.Spin(OnFifthValueChanged),
                numeric5 = MenuLayout.Spin(OnSixthValueChanged),
                combo77 = MenuLayout.Combo(OnFirstSelectionChanged, 10),
                combo76 = MenuLayout.Combo(OnSecondSelectionChanged, 10),
                bankIndexCombo = MenuLayout.Combo(SendBankIndex, 10));
            Load += LoadColorScheme;
            Load += OnFormLoad;
            FormClosing += SaveWindowPlacement;
        }
    }
}
