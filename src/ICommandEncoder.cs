namespace RadioControl
{
    /// <summary>
    /// Implemented by the DX cluster window MainForm2; nothing calls a member through it.
    /// </summary>
    public interface ICommandEncoder
    {
    }
}
