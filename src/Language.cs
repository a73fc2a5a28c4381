namespace RadioControl
{
    /// <summary>
    /// The spoken texts of the window's language resource, which is not in the project: each
    /// reads blank, as the hidden strings do.
    /// </summary>
    internal static class Language
    {
        internal static string Confirmation_QSOtime00to03seconds => "";
        internal static string Confirmation_QSOtime03to04seconds => "";
        internal static string Confirmation_QSOtime05to06seconds => "";
        internal static string Confirmation_QSOtime06to07seconds => "";
        internal static string Confirmation_QSOtime07to08seconds => "";
        internal static string Confirmation_QSOtime08to10seconds => "";
        internal static string Confirmation_QSOtime10to11seconds => "";
        internal static string Confirmation_QSOtime11to13seconds => "";
        internal static string Confirmation_QSOtime13to15seconds => "";
        internal static string Confirmation_QSOtime15to16seconds => "";
        internal static string Confirmation_QSOtime16to18seconds => "";
        internal static string Confirmation_QSOtime18to20seconds => "";
        internal static string Confirmation_QSOtimeLongerThan20seconds => "";
        internal static string Confirmation_QSOtimeSpeech => "";
        internal static string Confirmation_QuickStartGuideInEnglish => "";
        internal static string Confirmation_YouCanExitTheProgram => "";
        internal static string Generic_EstimatedBandwidth => "";
        internal static string Generic_TXTEnterToConfirm => "";
        internal static string Generic_ToFrequency => "";
        internal static string Generic_forSpeechsEnclude => "";
        internal static string Generic_txtAllVFOMemories => "";
        internal static string Generic_txtLoadAllMemory => "";
        internal static string Generic_txtLoadStrippedVFOMemories => "";
        internal static string Generic_txtSpeechFullPowerMode => "";
        internal static string Generic_txtSpeechHighPowerMode => "";
        internal static string Generic_txtStripLoadFromRadio => "";
        internal static string Generic_withAGain => "";
        internal static string Qualifier_MHz => "";
        internal static string Qualifier_NotchFilterOff => "";
        internal static string Qualifier_VFOB => "";
    }
}
