namespace RadioControl
{
    public partial class RadioMenuForm
    {
        private System.Windows.Forms.ComboBox rowIndex119Box, primaryIndex120Box, altTertiary122Box, altSecondary126Box, secondIndex84Box;

        /// <summary>
        /// The designer layout is not in the project; this builds what the code uses. colorSourcePanel,
        /// whose skin colours LoadColors reads, holds the front page footerPanel and one panel a
        /// group: button4 to button6 open them, each group's page buttons bring a page forward and
        /// load it, and its last button returns to the front page. Each menu control sits on the page
        /// whose loader fills it and sends through the handler that stores the same menu slot.
        /// A handler whose slot's control is taken by another handler of that slot gets a blank
        /// list of its own after the controls of the slot's page; one whose slot no page loads,
        /// after those of the page that holds its command group.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ClientSize = new System.Drawing.Size(500, 420);
            colorSourcePanel = MenuLayout.Panel();
            Controls.Add(colorSourcePanel);
            footerPanel = MenuLayout.Panel();
            tab1Panel = MenuLayout.Panel();
            tab2Panel = MenuLayout.Panel();
            tab3Panel = MenuLayout.Panel();
            colorSourcePanel.Controls.AddRange(new System.Windows.Forms.Control[] { footerPanel, tab1Panel, tab2Panel, tab3Panel });
            MenuLayout.Group(footerPanel, new[] { button4 = MenuLayout.Button(OnTab1Click), button5 = MenuLayout.Button(OnTab2Click), button6 = MenuLayout.Button(OnTab3Click) });
            MenuLayout.Group(tab1Panel, new[] { firstTabButton = MenuLayout.Button(ShowMainMenu), secondTabButton = MenuLayout.Button(ShowVfoMenu), thirdTabButton = MenuLayout.Button(ShowMemoryMenu), fourthTabButton = MenuLayout.Button(ShowScanMenu), fifthTabButton = MenuLayout.Button(ShowToneMenu), sixthTabButton = MenuLayout.Button(ShowSettingsMenu), seventhTabButton = MenuLayout.Button(ShowDisplayMenu), button1 = MenuLayout.Button(ShowFooterFromFirstButton) },
                mainMenuPanel = MenuLayout.Panel(), vfoMenuPanel = MenuLayout.Panel(), memoryMenuPanel = MenuLayout.Panel(), scanMenuPanel = MenuLayout.Panel(), toneMenuPanel = MenuLayout.Panel(), settingsMenuPanel = MenuLayout.Panel(), displayMenuPanel = MenuLayout.Panel());
            MenuLayout.Group(tab2Panel, new[] { firstSubTabButton = MenuLayout.Button(ShowFirstSubMenu), secondSubTabButton = MenuLayout.Button(ShowSecondSubMenu), thirdSubTabButton = MenuLayout.Button(ShowThirdSubMenu), button2 = MenuLayout.Button(ShowFooterFromSecondButton) },
                firstSubMenuPanel = MenuLayout.Panel(), secondSubMenuPanel = MenuLayout.Panel(), thirdSubMenuPanel = MenuLayout.Panel());
            MenuLayout.Group(tab3Panel, new[] { firstLowerTabButton = MenuLayout.Button(ShowFirstLowerMenu), secondLowerTabButton = MenuLayout.Button(ShowThirdLowerMenu), thirdLowerTabButton = MenuLayout.Button(ShowSecondLowerMenu), button3 = MenuLayout.Button(ShowFooterFromThirdButton) },
                firstLowerMenuPanel = MenuLayout.Panel(), secondLowerMenuPanel = MenuLayout.Panel(), thirdLowerMenuPanel = MenuLayout.Panel());
            MenuLayout.Page(mainMenuPanel,
                menuCombo0 = MenuLayout.Combo(OnSetting0Changed),
                menuCombo1 = MenuLayout.Combo(OnSetting1Changed),
                menuCombo2 = MenuLayout.Combo(OnSetting2Changed),
                menuCombo3 = MenuLayout.Combo(OnSetting3Changed),
                menuCombo4 = MenuLayout.Combo(OnSetting4Changed),
                menuCombo5 = MenuLayout.Combo(OnSetting5Changed),
                menuCombo6 = MenuLayout.Combo(OnSetting6Changed, 10),
                menuCombo7 = MenuLayout.Combo(OnSetting7Changed),
                menuCombo8 = MenuLayout.Combo(OnSetting8Changed, 10),
                menuCombo9 = MenuLayout.Combo(OnSetting9Changed, 10),
                menuCombo10 = MenuLayout.Combo(OnSetting10Changed),
                menuCombo11 = MenuLayout.Combo(OnSetting11Changed, 10),
                menuCombo12 = MenuLayout.Combo(OnSetting12Changed, 10),
                menuCombo13 = MenuLayout.Combo(OnSetting13Changed, 10),
                menuCombo14 = MenuLayout.Combo(OnSetting14Changed, 10),
                menuCombo15 = MenuLayout.Combo(OnSetting15Changed, 10));
            MenuLayout.Page(vfoMenuPanel,
                menuCombo16 = MenuLayout.Combo(OnSetting16Changed),
                menuCombo17 = MenuLayout.Combo(OnSetting17Changed),
                menuCombo18 = MenuLayout.Combo(OnSetting18Changed),
                menuCombo19 = MenuLayout.Combo(OnSetting19Changed),
                menuCombo20 = MenuLayout.Combo(OnSetting20Changed),
                menuCombo21 = MenuLayout.Combo(OnSetting21Changed),
                menuCombo22 = MenuLayout.Combo(OnSetting22Changed, 10),
                menuCombo23 = MenuLayout.Combo(OnSetting23Changed, 10),
                menuCombo24 = MenuLayout.Combo(OnSetting24Changed, 10),
                menuCombo25 = MenuLayout.Combo(OnFirstIndexChanged25, 10),
                menuCombo26 = MenuLayout.Combo(OnFirstItemChanged26),
                menuCombo27 = MenuLayout.Combo(OnFirstIndexChanged27, 10),
                menuCombo28 = MenuLayout.Combo(OnFirstIndexChanged28, 10),
                menuCombo29 = MenuLayout.Combo(OnFirstItemChanged29),
                menuCombo30 = MenuLayout.Combo(OnFirstIndexChanged30, 10),
                menuCombo31 = MenuLayout.Combo(OnFirstItemChanged31, 10),
                menuCombo32 = MenuLayout.Combo(OnFirstIndexChanged32, 10));
            MenuLayout.Page(memoryMenuPanel,
                setting33Box = MenuLayout.Combo(OnSecondItemChanged33),
                setting34Box = MenuLayout.Combo(OnSecondItemChanged34),
                setting35Box = MenuLayout.Combo(OnSecondItemChanged35),
                setting36Box = MenuLayout.Combo(OnSecondItemChanged36),
                setting37Box = MenuLayout.Combo(OnSecondItemChanged37),
                setting38Box = MenuLayout.Combo(OnSecondItemChanged38),
                setting39Box = MenuLayout.Combo(OnSecondIndexChanged39, 100),
                setting40Box = MenuLayout.Combo(OnSecondIndexChanged40, 10),
                setting41Box = MenuLayout.Combo(OnSecondIndexChanged41, 100),
                setting42Box = MenuLayout.Combo(OnSecondIndexChanged42, 10),
                setting43Box = MenuLayout.Combo(OnSecondItemChanged43),
                setting44Box = MenuLayout.Combo(OnSecondIndexChanged44, 10),
                setting45Box = MenuLayout.Combo(OnSecondItemChanged45),
                setting46Box = MenuLayout.Combo(OnSecondIndexChanged46, 10),
                setting47Box = MenuLayout.Combo(OnSecondItemChanged47),
                setting48Box = MenuLayout.Combo(OnSecondIndexChanged48, 10));
            MenuLayout.Page(scanMenuPanel,
                setting54Box = MenuLayout.Combo(OnThirdItemChanged54),
                setting55Box = MenuLayout.Combo(OnThirdItemChanged55),
                setting56Box = MenuLayout.Combo(OnThirdItemChanged56),
                setting57Box = MenuLayout.Combo(OnThirdItemChanged57),
                setting58Box = MenuLayout.Combo(OnThirdItemChanged58),
                setting59Box = MenuLayout.Combo(OnThirdItemChanged59),
                setting60Box = MenuLayout.Combo(OnFirstIndexChanged, 10),
                setting62Box = MenuLayout.Combo(OnFirstIndexPaddedChanged, 100),
                setting63Box = MenuLayout.Combo(OnFirstIndexChanged2, 10),
                setting64Box = MenuLayout.Combo(OnFirstIndexPaddedChanged2, 100),
                setting65Box = MenuLayout.Combo(OnFirstIndexChanged3, 10),
                setting66Box = MenuLayout.Combo(OnFirstItemChanged),
                setting67Box = MenuLayout.Combo(OnFirstIndexChanged4, 10),
                setting68Box = MenuLayout.Combo(OnFirstIndexChanged5, 10),
                setting69Box = MenuLayout.Combo(OnFirstIndexChanged6, 10),
                setting70Box = MenuLayout.Combo(OnFirstItemChanged2, 10),
                setting71Box = MenuLayout.Combo(OnFirstIndexChanged7, 10));
            MenuLayout.Page(toneMenuPanel,
                setting72Box = MenuLayout.Combo(OnSecondItemChanged),
                setting73Box = MenuLayout.Combo(OnSecondItemChanged2),
                setting74Box = MenuLayout.Combo(OnSecondItemChanged3),
                setting75Box = MenuLayout.Combo(OnSecondItemPaddedChanged),
                setting76Box = MenuLayout.Combo(OnSecondItemPaddedChanged2),
                setting77Box = MenuLayout.Combo(OnSecondItemPaddedChanged3),
                setting78Box = MenuLayout.Combo(OnSecondIndexChanged, 10),
                setting79Box = MenuLayout.Combo(OnSecondIndexChanged2, 10),
                setting80Box = MenuLayout.Combo(OnSecondIndexPaddedChanged, 100),
                setting81Box = MenuLayout.Combo(OnSecondIndexChanged3, 10),
                setting82Box = MenuLayout.Combo(OnSecondIndexPaddedChanged2, 100),
                setting83Box = MenuLayout.Combo(OnSecondIndexChanged4, 10),
                setting84Box = MenuLayout.Combo(OnSecondItemChanged4),
                setting85Box = MenuLayout.Combo(OnSecondIndexChanged6, 10),
                setting86Box = MenuLayout.Combo(OnSecondIndexChanged7, 10),
                setting87Box = MenuLayout.Combo(OnSecondIndexChanged8, 10),
                secondIndex84Box = MenuLayout.Combo(OnSecondIndexChanged5, 10));
            MenuLayout.Page(settingsMenuPanel,
                setting88Box = MenuLayout.Combo(OnThirdIndexChanged, 10),
                setting89Box = MenuLayout.Combo(OnThirdIndexChanged2, 10),
                setting90Box = MenuLayout.Combo(OnLineIndexChanged1, 10),
                setting91Box = MenuLayout.Combo(OnLineIndexChanged2, 10),
                setting92Box = MenuLayout.Combo(OnLineItemChanged));
            MenuLayout.Page(displayMenuPanel,
                setting93Box = MenuLayout.Combo(OnZoneIndexChanged1, 10),
                setting94Box = MenuLayout.Combo(OnZoneIndexChanged2, 10),
                setting95Box = MenuLayout.Combo(OnZoneIndexChanged3, 10),
                setting96Box = MenuLayout.Combo(OnZoneIndexChanged4, 10),
                setting97Box = MenuLayout.Combo(OnZoneItemChanged, 10),
                setting98Box = MenuLayout.Combo(OnZoneIndexChanged5, 10));
            MenuLayout.Page(firstSubMenuPanel,
                setting99Box = MenuLayout.Combo(OnCellItemChanged1),
                setting100Box = MenuLayout.Combo(OnCellItemChanged2),
                setting101Box = MenuLayout.Combo(OnCellItemChanged3),
                setting102Box = MenuLayout.Combo(OnCellItemChanged4),
                setting103Box = MenuLayout.Combo(OnCellItemChanged5),
                setting104Box = MenuLayout.Combo(OnCellItemChanged6),
                setting105Box = MenuLayout.Combo(OnCellIndexChanged1, 100),
                setting106Box = MenuLayout.Combo(OnCellIndexChanged2, 10),
                setting107Box = MenuLayout.Combo(OnCellIndexChanged3, 100),
                setting108Box = MenuLayout.Combo(OnCellIndexChanged4, 10),
                setting109Box = MenuLayout.Combo(OnCellItemChanged7),
                setting110Box = MenuLayout.Combo(OnCellIndexChanged5, 10),
                setting111Box = MenuLayout.Combo(OnCellIndexChanged6, 10),
                setting112Box = MenuLayout.Combo(OnCellIndexChanged7, 10),
                setting113Box = MenuLayout.Combo(OnCellIndexChanged8, 10),
                setting114Box = MenuLayout.Combo(OnCellIndexChanged9, 10),
                setting115Box = MenuLayout.Combo(OnCellIndexChanged10, 10),
                setting116Box = MenuLayout.Combo(OnCellIndexChanged11, 10));
            MenuLayout.Page(secondSubMenuPanel,
                setting117Box = MenuLayout.Combo(OnRowIndexChanged1, 10),
                setting118Box = MenuLayout.Combo(OnRowIndexChanged2, 10),
                setting119Box = MenuLayout.Combo(OnPrimaryItemChanged),
                setting120Box = MenuLayout.Combo(OnSecondaryIndexChanged, 10),
                setting121Spin = MenuLayout.Spin(OnNumericValueChanged),
                rowIndex119Box = MenuLayout.Combo(OnRowIndexChanged3, 10),
                primaryIndex120Box = MenuLayout.Combo(OnPrimaryIndexChanged, 10));
            MenuLayout.Page(thirdSubMenuPanel,
                section8Box = MenuLayout.Combo(OnAltPrimaryIndexChanged, 10));
            MenuLayout.Page(firstLowerMenuPanel,
                setting127Box = MenuLayout.Combo(null, 10),
                setting123Box = MenuLayout.Combo(OnAltQuaternaryIndexChanged, 10),
                setting124Box = MenuLayout.Combo(null, 10),
                setting137Box = MenuLayout.Combo(OnAltPrimaryItemChanged),
                altTertiary122Box = MenuLayout.Combo(OnAltTertiaryIndexChanged, 10),
                altSecondary126Box = MenuLayout.Combo(OnAltSecondaryIndexChanged, 10));
            MenuLayout.Page(secondLowerMenuPanel,
                offsetSpin = MenuLayout.Spin(OnNumericValueChangedA),
                frequencySpin = MenuLayout.Spin(OnNumericValueChangedB),
                setting147Spin = MenuLayout.Spin(OnNumericValueChangedC),
                channelSpin = MenuLayout.Spin(OnNumericValueChangedD),
                setting149Box = MenuLayout.Combo(OnSenaryIndexChanged, 10),
                setting150Box = MenuLayout.Combo(OnSenaryItemChanged),
                setting151Box = MenuLayout.Combo(OnSeptenaryIndexChanged, 10));
            MenuLayout.Page(thirdLowerMenuPanel,
                setting141Box = MenuLayout.Combo(OnTertiaryIndexChanged, 10),
                setting142Box = MenuLayout.Combo(OnSignedItemChanged),
                setting143Box = MenuLayout.Combo(OnTertiaryItemChanged),
                setting144Box = MenuLayout.Combo(OnQuinaryIndexChanged, 10));
            Load += LoadColors;
            Load += OnFormLoad;
            FormClosing += OnFormClosing;
        }
    }
}
