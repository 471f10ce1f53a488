/*
 * Holds the raw request and response command bytes of a custom query, each with its payload.
 */
namespace Velsavo.Enapi.Models
{
    public class EnapiCustomQueryResponse
    {
        public byte[] RequestCommand { get; set; }
        public byte[] RequestPayload { get; set; }
        public byte[] ResponseCommand { get; set; }
        public byte[] ResponsePayload { get; set; }
    }
}
