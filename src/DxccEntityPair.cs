namespace RadioControl
{
    /// <summary>
    /// The DXCC code and entity that ClubLogCache finds for a callsign; it is serialized to JSON
    /// for MainForm2.
    /// </summary>
    public class DxccEntityPair<TDxcc, TEntity>
    {
        public DxccEntityPair(TDxcc dxcc, TEntity entity)
        {
            Dxcc = dxcc;
            Entity = entity;
        }

        public TDxcc Dxcc { get; }
        public TEntity Entity { get; }
    }
}
