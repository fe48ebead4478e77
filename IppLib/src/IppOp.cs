using System.Collections.Generic;

namespace IppLib
{
    /// <summary>
    /// A request or response: its operation, the request id that pairs the two, and the operation
    /// attributes in the order they are sent.
    /// </summary>
    public class IppOp
    {
        public Opid Operation { get; }
        public uint RequestId { get; }
        public List<Attribute> OpAttr { get; } = new List<Attribute>();
        public IppOp(Opid operation, uint requestId)
        {
            Operation = operation;
            RequestId = requestId;
        }
    }
}
