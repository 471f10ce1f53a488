/*
 * Queries the auto-lock setting by sending a GetAutoLock command with argument 0 and reading the
 * mode from the response's first data byte.
 */
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
	class GetEnapiAutoLock : AbstractEnapiQueryObject
	{
		internal override byte[] GenerateRequest(EnapiVersion version)
		{
			return GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.GetAutoLock,0)).ToArray();
		}

		internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
		{
			var dw = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.GetAutoLock, 0),out var datBytesEnd,1);

			// The mask keeps only the low two bits, so a byte of 0x06 becomes mode 2.
			AutoLock = (EnapiAutoLock)(dataBytes[datBytesEnd]&0b11);

			return dw;
		}

		public EnapiAutoLock AutoLock { get; protected set; }

	}
}
