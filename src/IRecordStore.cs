/*
 * Empty interface with no members; the main form class implements it.
 */
namespace RadioControl
{
    public interface IRecordStore
    {
    }
}
