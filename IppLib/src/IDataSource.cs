/*
 * Declares a reader that returns single bytes and has a settable position.
 */
namespace IppLib
{
    internal interface IDataSource
    {
        int Position { get; set; }
        byte ReadByte();
    }
}
