/*
 * Groups the M-Bus input mode with the output mode and the output frame format.
 */
namespace Velsavo.Enapi.Models
{
	public class EnapiMbusMode
	{
		public EnapiMbusModeInputType InputMode { get; set; }
		public EnapiMbusModeOutputType OutputMode { get; set; }
		public EnapiMbusFrameOutputFormat OutputModeFormat { get; set; }
	}
}
