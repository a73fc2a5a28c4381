namespace RadioControl
{
    public static partial class TransmitState
    {
        /// <summary>
        /// The radio windows' volume slider sets the received audio's gain under this name.
        /// </summary>
        public static int AudioLevel { get => PrimaryGain; set => PrimaryGain = value; }
    }
}
