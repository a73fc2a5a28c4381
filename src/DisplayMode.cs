namespace RadioControl
{
    /// <summary>
    /// The answer a ChoiceDialog gives: No, Yes or Later.
    /// </summary>
    public enum DisplayMode
    {
        Option0,
        Option1,
        Option2
    }
}
