/*
 * Converts between raw M-Bus frame bytes and typed meter objects. DecodePacket cuts one frame's
 * payload out of a receive stream, and DecodeLinkHeader and DecodeTransportHeader read headers
 * from byte arrays. DecodeObject then decrypts the payload if needed, with AES and an IV built
 * from both headers. It parses the result into data records through the static Mappings table and
 * passes them to a handler chosen by device type. For sending, EncodeLinkHeader,
 * EncodeTransportHeader and EncryptData do the reverse; EncryptData stores its block count on the
 * transport header, and DecryptData reads that count back. The only shared state is the read-only
 * Mappings table and the logger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Velsavo.Helpers;
using Velsavo.Mbus.Models;
using Velsavo.Mbus.Models.Datarecords;
using Velsavo.Mbus.Models.Objects;
using Velsavo.Mbus.Resources;

namespace Velsavo.Mbus
{
  public static class MbusHelper
  {
    /// <summary>
    /// DecodePacket searches for FRAME_START_BYTE to find where a frame begins. It accepts a frame
    /// only when FRAME_STOP_BYTE sits directly after the checksum.
    /// </summary>
    public const byte FRAME_START_BYTE = 0x68;
    public const byte FRAME_STOP_BYTE = 0x16;

    #region Helper functions

    /// <summary>
    /// Returns false for null or empty input before the regex runs, because Regex.IsMatch throws on
    /// a null string. Otherwise the result is whatever the pattern from RegExHelper accepts.
    /// </summary>
    public static bool IsValidIdentificationNumber(string identificationNumber)
    {
      if (String.IsNullOrEmpty(identificationNumber))
        return false;

      if (!Regex.IsMatch(identificationNumber, RegExHelper.IdentificationNumber()))
        return false;

      return true;
    }

    /// <summary>
    /// Works like IsValidIdentificationNumber, but against the manufacturer-code pattern: null or
    /// empty input is rejected before Regex.IsMatch sees it.
    /// </summary>
    public static bool IsValidManufacturerCode(string manufacturerCode)
    {
      if (String.IsNullOrEmpty(manufacturerCode))
        return false;

      if (!Regex.IsMatch(manufacturerCode, RegExHelper.ManufacturerCode()))
        return false;

      return true;
    }

    /// <summary>
    /// Turns an 8-character identification number into the 4 bytes written to the wire, in reverse
    /// order of the text. Three checks run in turn, each throwing a plain Exception with its own
    /// resource message: empty, wrong length, then pattern mismatch. The reversal puts the last
    /// character pair first, which BytesToIdentificationNumber undoes by reading from the highest
    /// offset down, so the two methods round-trip.
    /// </summary>
    public static byte[] IdentificationNumberToBytes(string identifier)
    {
      if (String.IsNullOrEmpty(identifier))
        throw new Exception(Resources.Mbus.FailedConvertingIdentificationNumberToBytes);

      if (identifier.Length != 8)
        throw new Exception(Resources.Mbus.InvalidIdentificationNumberLength);

      if (!MbusHelper.IsValidIdentificationNumber(identifier))
        throw new Exception(String.Format(Resources.Mbus.InvalidIdentificationNumber, identifier));

      // Convert string to bytes
      var identificationNumberBytes = identifier.HexStringToBytes();

      // Convert to little endian
      Array.Reverse(identificationNumberBytes);
      return identificationNumberBytes;
    }

    /// <summary>
    /// Converts a set of bytes to an id number
    /// </summary>
    /// <param name="dataBytes">The data to extract information from</param>
    /// <param name="dataBytesOffset">Offset into data were the id is</param>
    public static string BytesToIdentificationNumber(byte[] dataBytes, uint dataBytesOffset, uint nbrOfBytes = 4)
    {
      // The check compares offset plus count with the array length. A 10-byte array at offset 6
      // with the default 4 bytes passes (6 + 4 = 10), while offset 7 throws ArgumentException.
      if (dataBytes == null || (dataBytesOffset + nbrOfBytes) > dataBytes.Length)
        throw new ArgumentException(String.Format(Resources.Mbus.MissingBytesToExtractString, nbrOfBytes));

      string identifier = "";
      // Bytes are read from last to first, each written as two characters with a leading zero.
      // Stored bytes 78 56 34 12 therefore produce "12345678", undoing the reversal in
      // IdentificationNumberToBytes.
      for (int byteNr = Convert.ToInt32(nbrOfBytes - 1); byteNr >= 0; byteNr--)
        identifier += dataBytes[dataBytesOffset + byteNr].ByteToHexString(LeadingChar: '0', NbrOfChars: 2);

      return identifier;
    }

    /// <summary>
    /// Converts a set of bytes to an manufacturer code
    /// </summary>
    /// <param name="dataBytes">The data to extract information from</param>
    /// <param name="dataBytesOffset">Offset into data were the id is</param>
    public static string BytesToManufacturerCode(byte[] dataBytes, uint dataBytesOffset)
    {
      if (dataBytes == null || (dataBytesOffset + 2) > dataBytes.Length)
        throw new ArgumentException(String.Format(Resources.Mbus.MissingBytesToExtractString, 2));

      // The two bytes form a little-endian 16-bit value, first byte low and second byte high.
      // Bytes 0x43, 0x04 give 0x0443 = 1091.
      ushort manufacturerCode = 0;
      manufacturerCode += Convert.ToUInt16(dataBytes[dataBytesOffset]);
      manufacturerCode += Convert.ToUInt16(dataBytes[dataBytesOffset + 1] << 8);

      string manufacturerIdentifier = "";
      // The values 0 and 0xFFFF yield an empty string. Any other value is split into three 5-bit
      // groups (bits 10-14, 5-9 and 0-4), and each group plus 64 becomes a character, so 1 becomes
      // 'A'. For 1091: 1091>>10 = 1 gives 'A', (1091>>5)&31 = 2 gives 'B', and 1091&31 = 3 gives
      // 'C', so the result is "ABC". Bit 15 is ignored, and a group of 0 becomes '@'.
      switch (manufacturerCode)
      {
        case 0:
        case 0xFFFF:
          break;
        default:
          manufacturerIdentifier = Convert.ToChar(((manufacturerCode >> 10) & 0x1F) + 64).ToString() +
                                   Convert.ToChar(((manufacturerCode >> 5) & 0x1F) + 64).ToString() +
                                   Convert.ToChar((manufacturerCode & 0x1F) + 64).ToString();
          break;
      }
      return manufacturerIdentifier;
    }

    /// <summary>
    /// Converts a string to an 2 byte code
    /// </summary>
    /// <param name="manufacturerCode">The data to extract information from</param>
    public static byte[] ManufacturerCodeToBytes(string manufacturerCode)
    {
      // This is the inverse of BytesToManufacturerCode. The trimmed code must be exactly 3
      // characters; each one minus 64 is packed at bits 10, 5 and 0, and the 16-bit result is
      // returned low byte first. "ABC" gives (1<<10) + (2<<5) + 3 = 1091 = 0x0443, returned as
      // {0x43, 0x04}.
      if (String.IsNullOrEmpty(manufacturerCode))
        throw new ArgumentException(Resources.Mbus.MissingStringToExtactBytes);

      manufacturerCode = manufacturerCode.Trim();
      if (manufacturerCode.Length != 3)
        throw new ArgumentException(Resources.Mbus.InvalidManufacturerCodeLength);

      int codeByte1 = manufacturerCode[0] - 64;
      int codeByte2 = manufacturerCode[1] - 64;
      int codeByte3 = manufacturerCode[2] - 64;

      int encodingId = codeByte1 << 10;

      codeByte2 <<= 5;

      encodingId = encodingId + codeByte2 + codeByte3;

      byte firstByte = Convert.ToByte(encodingId & 0xFF);
      byte secondByte = Convert.ToByte((encodingId >> 8));
      return new byte[] { firstByte, secondByte };
    }

    /// <summary>
    /// Reads a 10-byte link header starting at bytesOffset: length byte, control byte, 2-byte
    /// manufacturer code, 4-byte identification number, version and device type. Only the two
    /// helper calls check bounds; the direct index reads throw IndexOutOfRangeException on a short
    /// array. HeaderSize is fixed at 10.
    /// </summary>
    public static MbusLinkHeader DecodeLinkHeader(byte[] bytes, uint bytesOffset)
    {
      var finalHeader = new MbusLinkHeader()
      {
        PacketLength = Convert.ToUInt32(bytes[bytesOffset + 0]),
        ControlField = bytes[bytesOffset + 1],
        ManufacturerCode = MbusHelper.BytesToManufacturerCode(bytes, bytesOffset + 2),
        IdentificationNumber = MbusHelper.BytesToIdentificationNumber(bytes, bytesOffset + 4),
        Version = bytes[bytesOffset + 8],
        DeviceType = (MbusDeviceType)bytes[bytesOffset + 9],
        HeaderSize = 10
      };
      return finalHeader;
    }

    /// <summary>
    /// Builds a link header without reading any bytes, copying manufacturer, identification number,
    /// version and device type from a long transport header. Length and control field come from the
    /// caller and default to 0. HeaderSize is still 10, so the result looks the same as one decoded
    /// from bytes.
    /// </summary>
    public static MbusLinkHeader DecodeLinkHeader(MbusLongTransportHeader longTransportHeader, uint packetLength = 0, byte controlField = 0x00)
    {
      var finalHeader = new MbusLinkHeader()
      {
        ManufacturerCode = longTransportHeader.ManufacturerCode,
        IdentificationNumber = longTransportHeader.IdentificationNumber,
        Version = longTransportHeader.Version,
        DeviceType = longTransportHeader.DeviceType,
        PacketLength = packetLength,
        ControlField = controlField,
        HeaderSize = 10,
      };

      return finalHeader;
    }

    /// <summary>
    /// Writes the same 10-byte layout that DecodeLinkHeader reads, so the two methods are inverses.
    /// Convert.ToByte throws OverflowException when PacketLength is above 255. The two helper
    /// conversions throw when the manufacturer code or identification number fails its checks, so a
    /// header encodes only when every field fits.
    /// </summary>
    public static byte[] EncodeLinkHeader(MbusLinkHeader header)
    {
      var headerBytesOffset = new MemoryStream();
      headerBytesOffset.WriteByte(Convert.ToByte(header.PacketLength));
      headerBytesOffset.WriteByte(Convert.ToByte(header.ControlField));
      headerBytesOffset.Write(MbusHelper.ManufacturerCodeToBytes(header.ManufacturerCode), 0, 2);
      headerBytesOffset.Write(MbusHelper.IdentificationNumberToBytes(header.IdentificationNumber), 0, 4);
      headerBytesOffset.WriteByte(Convert.ToByte(header.Version));
      headerBytesOffset.WriteByte(Convert.ToByte(header.DeviceType));

      return headerBytesOffset.ToArray();
    }

    /// <summary>
    /// Chooses the header class from the first byte alone: only the two long codes create an
    /// MbusLongTransportHeader, and every other value creates a plain MbusTransportHeader. When the
    /// first byte matches no known code, the method returns null.
    /// </summary>
    public static MbusTransportHeader DecodeTransportHeader(byte[] bytes, uint bytesOffset)
    {
      MbusTransportHeader finalHeader = null;
      var firstByte = Convert.ToByte(bytes[bytesOffset]);

      // Long header?
      if (firstByte == MbusLongTransportHeader.NWK_LONG || firstByte == MbusLongTransportHeader.NWK_LONG_E5)
        finalHeader = new MbusLongTransportHeader();
      else
        finalHeader = new MbusTransportHeader();

      finalHeader.NWK = firstByte;

      switch (firstByte)
      {
        // Long header
        case MbusLongTransportHeader.NWK_SHORT:
        case MbusLongTransportHeader.NWK_LONG:
        case MbusLongTransportHeader.NWK_LONG_E5:
          {
            finalHeader.HeaderSize = 0;

            // Only long headers carry the 8-byte address block, with the identification number at
            // offset+1 and the manufacturer at +5, the reverse of the link header's order. Moving
            // bytesOffset past the block lets the shared reads below use +1 to +4 in every case. A
            // long header totals 8 + 5 = 13 bytes. NWK_SHORT is in this case list but skips the
            // block, so it totals 5.
            if (finalHeader is MbusLongTransportHeader longTransportHeader)
            {
              longTransportHeader.IdentificationNumber = MbusHelper.BytesToIdentificationNumber(bytes, bytesOffset + 1);
              longTransportHeader.ManufacturerCode = MbusHelper.BytesToManufacturerCode(bytes, bytesOffset + 5);
              longTransportHeader.Version = Convert.ToByte(bytes[bytesOffset + 7]);
              longTransportHeader.DeviceType = (MbusDeviceType)bytes[bytesOffset + 8];
              bytesOffset += 8;
              finalHeader.HeaderSize += 8;
            }

            // In this branch the access number comes before the status byte. The short-header
            // branch reads them in the other order, and EncodeTransportHeader writes each layout
            // to match.
            finalHeader.AccessNumber = Convert.ToByte(bytes[bytesOffset + 1]);
            finalHeader.Status = new MbusTransportStatus(Convert.ToByte(bytes[bytesOffset + 2]));

            // The configuration word is little-endian: bytes 0x10 and 0x05 at +3 and +4 give
            // 0x0510.
            UInt16 ConfigurationWord = 0;
            ConfigurationWord += Convert.ToUInt16(bytes[bytesOffset + 3]);
            ConfigurationWord += Convert.ToUInt16(bytes[bytesOffset + 4] << 8);
            finalHeader.Configuration = ConfigurationWord;

            finalHeader.HeaderSize += 5;

            break;
          }

        // Short header
        case MbusTransportHeader.NWK_LOWER_0:
        case MbusTransportHeader.NWK_LOWER_1:
        case MbusTransportHeader.NWK_LOWER_2:
        case MbusTransportHeader.NWK_LOWER_3:
          {
            // Short headers have no configuration word, so it is set to 0. Only the status and
            // access number at +1 and +2 are parsed. HeaderSize is still set per code to 3, 8, 11
            // or 14, so a caller using it skips the whole header before the payload.
            finalHeader.Configuration = 0;
            finalHeader.Status = new MbusTransportStatus(Convert.ToByte(bytes[bytesOffset + 1]));
            finalHeader.AccessNumber = Convert.ToByte(bytes[bytesOffset + 2]);

            switch (firstByte)
            {
              case MbusTransportHeader.NWK_LOWER_1: finalHeader.HeaderSize = 8; break;
              case MbusTransportHeader.NWK_LOWER_0: finalHeader.HeaderSize = 3; break;
              case MbusTransportHeader.NWK_LOWER_2: finalHeader.HeaderSize = 11; break;
              case MbusTransportHeader.NWK_LOWER_3: finalHeader.HeaderSize = 14; break;
            }
          }
          break;

        default:
          // For an unknown first byte, the object created above is dropped and null is returned,
          // so callers must check for null before using the header.
          finalHeader = null;
          break;
      }
      return finalHeader;
    }

    /// <summary>
    /// Mirrors DecodeTransportHeader: it writes NWK first, then the fields in the order that method
    /// reads them. For the four lower codes it writes only NWK, status and access number (3 bytes),
    /// and for an unrecognised NWK it returns null.
    /// </summary>
    public static byte[] EncodeTransportHeader(MbusTransportHeader header)
    {
      var headerBytesOffset = new MemoryStream();
      headerBytesOffset.WriteByte(Convert.ToByte(header.NWK));

      switch (header.NWK)
      {
        // Long header
        case MbusLongTransportHeader.NWK_SHORT:
        case MbusLongTransportHeader.NWK_LONG:
        case MbusLongTransportHeader.NWK_LONG_E5:
          // The address block is written only when the object really is an
          // MbusLongTransportHeader. For NWK_SHORT, or a long code on a plain header object, only
          // the 5 shared bytes are written.
          if (header is MbusLongTransportHeader longTransportHeader)
          {
            headerBytesOffset.Write(MbusHelper.IdentificationNumberToBytes(longTransportHeader.IdentificationNumber), 0, 4);
            headerBytesOffset.Write(MbusHelper.ManufacturerCodeToBytes(longTransportHeader.ManufacturerCode), 0, 2);
            headerBytesOffset.WriteByte(Convert.ToByte(longTransportHeader.Version));
            headerBytesOffset.WriteByte(Convert.ToByte(longTransportHeader.DeviceType));
          }

          headerBytesOffset.WriteByte(Convert.ToByte(header.AccessNumber));
          headerBytesOffset.WriteByte(Convert.ToByte(header.Status));
          // The configuration is written little-endian, as DecodeTransportHeader reads it.
          byte[] shortBytes = header.Configuration.UnsignedShortToBytes(bigEndian: false);
          headerBytesOffset.Write(shortBytes, 0, shortBytes.Length);
          break;

        // Short header
        case MbusTransportHeader.NWK_LOWER_0:
        case MbusTransportHeader.NWK_LOWER_1:
        case MbusTransportHeader.NWK_LOWER_2:
        case MbusTransportHeader.NWK_LOWER_3:
          headerBytesOffset.WriteByte(Convert.ToByte(header.Status));
          headerBytesOffset.WriteByte(Convert.ToByte(header.AccessNumber));
          break;

        // Unknown
        default:
          // Setting the stream to null is the signal the check after the switch uses to return
          // null.
          headerBytesOffset = null;
          break;
      } // switch(firstByte)

      if (headerBytesOffset is null) return null;

      return headerBytesOffset.ToArray();
    }

    /// <summary>
    /// Sums the whole array. A null array throws here on data.Length, whereas the three-argument
    /// overload returns 0 for null.
    /// </summary>
    public static byte CalculateChecksum(byte[] data)
    {
      return CalculateChecksum(data, 0, data.Length);
    }

    /// <summary>
    /// Adds with byte arithmetic, so the sum wraps modulo 256: 0x80 + 0x90 = 0x110 keeps only 0x10.
    /// The range is not checked, and an offset plus length past the end throws
    /// IndexOutOfRangeException.
    /// </summary>
    public static byte CalculateChecksum(byte[] data, int offset, int length)
    {
      byte checksum = 0;
      for (int i = offset; data != null && i < offset + length; i++)
        checksum += data[i];
      return checksum;
    }

    /// <summary>
    /// Pulls one complete frame out of a receive buffer and returns only its payload. A frame is
    /// start byte, two length bytes, one more byte, the payload, checksum and stop byte, so it
    /// spans length + 6 bytes. The stream is read through ToArray, so its position does not matter.
    /// The result is one of three: null with the stream untouched while a frame is incomplete, null
    /// with the stream emptied when a complete frame fails its checks, or the payload with the
    /// stream reduced to what follows the stop byte.
    /// </summary>
    public static byte[] DecodePacket(MemoryStream dataStream)
    {
      var buffer = dataStream.ToArray();
      int packetStartOffset = 0;

      // Find start byte ...
      for (packetStartOffset = 0; packetStartOffset < buffer.Length; packetStartOffset++)
      {
        if (buffer[packetStartOffset] == MbusHelper.FRAME_START_BYTE)
          break;
      }

      // No start byte was found, so there is nothing to parse yet and the stream keeps its bytes
      // for the next call.
      if (packetStartOffset == buffer.Length)
        return null;

      // Six bytes is the smallest possible frame, one with an empty payload, so a shorter tail
      // cannot be checked yet.
      if (buffer.Length - packetStartOffset < 6)
        return null;  // Not enough data for parsing ...

      // Find length of packet ...
      byte lengthByte1 = buffer[packetStartOffset + 1];
      byte lengthByte2 = buffer[packetStartOffset + 2];

      // The two length bytes must match. The only mismatch accepted is a first byte of 0xFF, where
      // the length becomes 0xFF plus the second byte: 0xFF and 0x10 give 271. Any other mismatch
      // clears the whole stream before throwing, so the next call does not meet the same bytes
      // again.
      Int32 packetLength = Convert.ToInt32(lengthByte1);
      if (lengthByte1 != lengthByte2)
      {
        if (lengthByte1 == 0xFF)
          packetLength = Convert.ToInt32(lengthByte1) + Convert.ToInt32(lengthByte2);
        else
        {
          dataStream.SetLength(0);
          throw new Exception("Unexpected lenght-byte header contents (different but not starting with 0xFF)");
        }
      }

      // With the start at index s and length L, the payload runs from s+4 to s+3+L, the checksum
      // is at s+4+L and the stop byte at s+5+L. For s = 2 and L = 3, at least 11 buffered bytes
      // are needed, with payload at 6..8, checksum at 9 and stop byte at 10.
      int checksumOffset = (packetStartOffset + 4) + packetLength;

      // Does the entire package exists??
      if (buffer.Length >= (packetStartOffset + 6 + packetLength))
      {
        // Get checksum byte ...
        byte gotChecksum = buffer[checksumOffset];

        // Validate checksum ...
        byte calcChecksum = MbusHelper.CalculateChecksum(buffer, (packetStartOffset + 4), packetLength);

        // Stop byte and Checksum OK ?
        if ((buffer[checksumOffset + 1] == MbusHelper.FRAME_STOP_BYTE) && (gotChecksum == calcChecksum))
        {
          // We have at least one complete M-bus package!
          var packageOnly = new MemoryStream();
          // Only the payload is returned, without start, length, checksum or stop bytes. These are
          // exactly the bytes the checksum was computed over.
          packageOnly.Write(buffer, (packetStartOffset + 4), packetLength);

          // Resize datastream
          dataStream.SetLength(0);
          // The stream is cut to zero length and refilled with whatever follows the stop byte. Any
          // bytes before the start byte are discarded with the frame, while a following frame
          // stays queued for the next call.
          if ((checksumOffset + 2) < buffer.Length)
            dataStream.Write(buffer, (checksumOffset + 2), buffer.Length - (checksumOffset + 2));

          return packageOnly.ToArray();
        }
        else
          dataStream.SetLength(0);
      }

      // Reached when the frame is still incomplete (stream untouched) or when it failed the
      // stop-byte or checksum test (stream already emptied).
      return null;
    }

    /// Initialization vector (IV)
    /// The 128-bit IV block is initialized as:
    ///   • M-field = Data Link Layer M-field
    ///   • A-field = Data Link Layer A-field
    ///   • CC-field = Data Link Layer CC-field
    ///   • SN-field = Transport Layer ACC-field repeated until complete
    internal static byte[] GenerateIV(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader)
    {
      // Builds the 16-byte AES IV from the headers. Bytes 0-1 hold the manufacturer code as
      // ManufacturerCodeToBytes produces it and bytes 2-5 the identification number as
      // IdentificationNumberToBytes produces it. Byte 6 is the version, byte 7 the device type,
      // and bytes 8-15 the access number repeated eight times. DecryptData and EncryptData both
      // call this, so they agree only when these header fields match.
      var iv = new byte[16];

      string mField = linkHeader.ManufacturerCode;
      string aField = linkHeader.IdentificationNumber;
      byte ccField = linkHeader.Version;
      var cField = linkHeader.DeviceType;
      byte snField = transportHeader.AccessNumber;

      // Use LongTransportHeader elements if given
      if (transportHeader is MbusLongTransportHeader longTransportHeader)
      {
        // The access number is not overridden here: it always comes from the transport header,
        // whichever header supplies the address fields.
        mField = longTransportHeader.ManufacturerCode;
        aField = longTransportHeader.IdentificationNumber;
        ccField = longTransportHeader.Version;
        cField = longTransportHeader.DeviceType;
      }

      // M-field + A-field + CC-field + ACC-field
      var mFieldBytes = MbusHelper.ManufacturerCodeToBytes(mField);
      iv[0] = mFieldBytes[0];
      iv[1] = mFieldBytes[1];
      Array.Copy(MbusHelper.IdentificationNumberToBytes(aField), 0, iv, 2, 4);
      iv[6] = ccField;
      iv[7] = (byte)cField;

      // Fill the rest...
      for (int i = 8; i < iv.Length; i++)
        iv[i] = snField;

      Logger.Info($"Generated IV: {ByteHelper.ByteArrayToHexString(iv, 0, "0x", " ", "[", "]")}");

      return iv;
    }

    /// <summary>
    /// Decrypts exactly NbrOfEncryptedBlocks × 16 bytes from the start of dataBytes with AES in CBC
    /// mode (RijndaelManaged's default 128-bit block) and no padding. Only those decrypted bytes
    /// are returned; anything after the encrypted blocks is left out. Array.Copy throws when
    /// dataBytes is shorter than that, and setting Key throws unless the key is 16, 24 or 32 bytes.
    /// Zero blocks gives an empty array.
    /// </summary>
    internal static byte[] DecryptData(byte[] dataBytes, byte[] keyBytes, MbusLinkHeader linkHeader, MbusTransportHeader transportHeader)
    {
      var iv = GenerateIV(linkHeader, transportHeader);

      int nbrOfEncryptedBlocks = transportHeader.NbrOfEncryptedBlocks;

      // Encrypted data (E-field) (TPL_CFG)
      var encryptedData = new byte[nbrOfEncryptedBlocks * 16];
      Array.Copy(dataBytes, 0, encryptedData, 0, nbrOfEncryptedBlocks * 16);

      // Create a decrytor to perform the stream transform.
      byte[] decryptedBytes = null;
      using (var rijAlg = new System.Security.Cryptography.RijndaelManaged())
      {
        rijAlg.Key = keyBytes;
        rijAlg.IV = iv;
        rijAlg.Padding = System.Security.Cryptography.PaddingMode.None;
        rijAlg.Mode = System.Security.Cryptography.CipherMode.CBC;

        using (MemoryStream decryptStream = new MemoryStream())
        {
          using (System.Security.Cryptography.ICryptoTransform decryptor = rijAlg.CreateDecryptor())
          {
            using (System.Security.Cryptography.CryptoStream csDecrypt = new System.Security.Cryptography.CryptoStream(decryptStream, decryptor,
                                                                                                                        System.Security.Cryptography.CryptoStreamMode.Write))
            {
              csDecrypt.Write(encryptedData, 0, encryptedData.Length);
              // FlushFinalBlock pushes the last block through before the output is read. With
              // PaddingMode.None nothing is stripped, so the output is exactly as long as the
              // input.
              csDecrypt.FlushFinalBlock();
              decryptedBytes = decryptStream.ToArray();
            }
          }
        }
      }

      return decryptedBytes;
    }

    /// <summary>
    /// Rounds the payload up to whole 16-byte blocks, fills the gap with 0x2F, and encrypts with
    /// the same AES-CBC setup and IV as DecryptData. For 20 bytes, 20/16 = 1 plus 1 for the
    /// remainder gives 2 blocks with 12 filler bytes. The count goes to the out parameter and to
    /// the transport header. Convert.ToByte throws on that store for more than 255 blocks, after
    /// encryption has already run.
    /// </summary>
    internal static byte[] EncryptData(byte[] dataBytes, byte[] keyBytes, MbusLinkHeader linkHeader, MbusTransportHeader transportHeader, out int nbrOfEncryptedBlocks)
    {
      var iv = GenerateIV(linkHeader, transportHeader);

      nbrOfEncryptedBlocks = dataBytes.Length / 16;
      if ((dataBytes.Length % 16) > 0)
        nbrOfEncryptedBlocks++;

      // The filler value 0x2F is one of the bytes where ExtractAllDataRecords stops, so the
      // padding after the real data is never parsed as a record.
      var encryptedData = new byte[nbrOfEncryptedBlocks * 16];
      Array.Copy(dataBytes, 0, encryptedData, 0, dataBytes.Length);

      // pad with FilerBytes if data doesn't fill the complete block
      for (int i = dataBytes.Length; i < encryptedData.Length; i++)
        encryptedData[i] = 0x2F;

      // Create a encrytor to perform the stream transform.
      byte[] encryptedBytes = null;
      using (var rijAlg = new System.Security.Cryptography.RijndaelManaged())
      {
        rijAlg.Key = keyBytes;
        rijAlg.IV = iv;
        rijAlg.Padding = System.Security.Cryptography.PaddingMode.None;
        rijAlg.Mode = System.Security.Cryptography.CipherMode.CBC;

        using (MemoryStream encryptStream = new MemoryStream())
        {
          using (System.Security.Cryptography.ICryptoTransform encryptor = rijAlg.CreateEncryptor())
          {
            using (System.Security.Cryptography.CryptoStream csEncrypt = new System.Security.Cryptography.CryptoStream(encryptStream, encryptor,
                                                                                                                       System.Security.Cryptography.CryptoStreamMode.Write))
            {
              csEncrypt.Write(encryptedData, 0, encryptedData.Length);
              csEncrypt.FlushFinalBlock();
              encryptedBytes = encryptStream.ToArray();
            }
          }
        }
      }
      // Update number of encypted block header field...
      transportHeader.NbrOfEncryptedBlocks = Convert.ToByte(nbrOfEncryptedBlocks);

      return encryptedBytes;
    }

    /// <param name="keyBytes">The key to use for decryption or null for no decryption</param>
    public static MbusBaseObject DecodeObject(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader, byte[] dataBytes, byte[] keyBytes = null)
    {
      // Turns a payload into a typed meter object in four steps: decrypt when the transport
      // header's mode asks for it, strip leading 0x2F bytes, parse data records, then pass them to
      // a handler picked by the link header's device type. It returns null for missing headers, a
      // missing key, a failed decryption check, an unsupported device type or version, or any
      // exception, which is logged instead of thrown.
      if ((linkHeader is null) || transportHeader is null) return null;

      try
      {
        /// CHECK IF THE PAYLOAD IS ENCRYPTED ?
        if (transportHeader.Mode != MbusTransportHeader.CryptoMode.None)
        {
          if (keyBytes is object)
          {
            // Attempt to decrypt the payload if encrypted
            dataBytes = DecryptData(dataBytes, keyBytes, linkHeader, transportHeader);

            // Decrypted data is accepted only if it starts with two 0x2F bytes. This is the only
            // test that the key and IV were right, because AES with no padding does not fail on a
            // wrong key by itself.
            if (!ByteHelper.MatchesSubArray(dataBytes, 0, new byte[] { 0x2F, 0x2F }))
            {
              Logger.Warn("The first decrypted bytes does NOT match the expected pattern... Something failed!");
              return null;
            }
          }
          else
          {
            Logger.Warn("Ignored decrypt -- missing decryption key!");
            return null;
          }
        }

        // Leading 0x2F bytes are skipped so that ExtractAllDataRecords, which stops at a 0x2F,
        // starts at the first real record. For example, 2F 2F 0C 13 … becomes 0C 13 …, and a
        // payload of nothing but filler becomes an empty array.
        int lengthOfFillerBytes = 0;
        while (lengthOfFillerBytes < dataBytes.Length && dataBytes[lengthOfFillerBytes] == 0x2F) lengthOfFillerBytes++;

        if (lengthOfFillerBytes > 0)
        {
          var dest = new byte[dataBytes.Length - lengthOfFillerBytes];
          Array.Copy(dataBytes, lengthOfFillerBytes, dest, 0, dest.Length);
          dataBytes = dest;
        }

        // The device type comes from the link header only, even when a long transport header
        // carries its own. Among the handlers, only the door/window one reads the long header's
        // version.
        var deviceType = linkHeader.DeviceType;

        // Extract all data records
        var allDataRecords = ExtractAllDataRecords(dataBytes, 0);

        // Decode according to device type
        MbusBaseObject finalObjectToReturn = null;

        switch (deviceType)
        {
          case MbusDeviceType.OTHER:
            finalObjectToReturn = ProcessDecodedOtherMeterEventData(linkHeader, transportHeader, allDataRecords);
            break;

          case MbusDeviceType.ELECTRICITY:
            finalObjectToReturn = ProcessDecodedElectricityMeterEventData(linkHeader, transportHeader, allDataRecords);
            break;

          case MbusDeviceType.SMOKE_DETECTOR:
            finalObjectToReturn = ProcessDecodedSmokeDetectorEventData(linkHeader, transportHeader, allDataRecords);
            break;

          case MbusDeviceType.ROOM_SENSOR:
            finalObjectToReturn = ProcessDecodedRoomSensorEventData(linkHeader, transportHeader, allDataRecords);
            break;

          case MbusDeviceType.DOOR_WINDOW:
            finalObjectToReturn = ProcessDecodedDoorWindowSensorEventData(linkHeader, transportHeader, allDataRecords);
            break;

          case MbusDeviceType.LEAKAGE_DETECTOR:
            finalObjectToReturn = ProcessDecodedLeakageSensorEventData(linkHeader, transportHeader, allDataRecords);
            break;

          case MbusDeviceType.CARBON_DIOXIDE:
            finalObjectToReturn = ProcessDecodedCarbonDioxodeSensorEventData(linkHeader, transportHeader, allDataRecords);
            break;

          case MbusDeviceType.ENVIRONMENTAL_SENSOR:
            finalObjectToReturn = ProcessDecodedEnvironmentalSensorEventData(linkHeader, transportHeader, allDataRecords);
            break;

          case MbusDeviceType.RADIO_CONVERTER_METER:
            finalObjectToReturn = ProcessDecodedRadioConverterMeterEventData(linkHeader, transportHeader, allDataRecords);
            break;

          case MbusDeviceType.U_REPEATER:
            finalObjectToReturn = ProcessDecodedUnidirectionalRepeaterEventData(linkHeader, transportHeader, allDataRecords);
            break;

          // COM_CONTROLLER uses the repeater handler as well, so both device types produce an
          // MbusUnidirectionalRepeater.
          case MbusDeviceType.COM_CONTROLLER:
            finalObjectToReturn = ProcessDecodedUnidirectionalRepeaterEventData(linkHeader, transportHeader, allDataRecords);
            break;

          case MbusDeviceType.VOC_SENSOR:
            finalObjectToReturn = ProcessDecodeVOCSensorEventData(linkHeader, transportHeader, allDataRecords);
            break;

          // Unsupported device types are only logged and reach the null return at the end.
          default:
            Logger.Warn($"Unsupported MBUS message type: {deviceType}");
            break;
        }

        if (finalObjectToReturn is not null)
        {
          // The full record list is attached to every result, so callers can read records that the
          // handler did not map to properties.
          finalObjectToReturn.AllDataRecords = allDataRecords;

          // Nasty hook only working on SMOKE_DETECTOR_TYPEs where SMK2 always reports the antenna-id in field 23
          // -- due to OMS encoded as OTHER!
          if (finalObjectToReturn.Antenna is null)
          {
            // When the handler set no antenna, a special supplier information 8-bit record, if
            // present, supplies it, for any device type.
            var specialInfoField = allDataRecords?.TryFindRecord<MbusSpecialSupplierInformation8BitIntegerDatarecord>();
            if (specialInfoField is not null)
            {
              byte antenna = specialInfoField.Value;
              finalObjectToReturn.Antenna = antenna;
            }
          }

          return finalObjectToReturn;
        }
      }
      catch (Exception ex)
      {
        // Every failure inside the try ends here, including a required record missing in a
        // handler: it is logged as a warning and the method returns null.
        Logger.Warn($"Parsing data failed: {ex.Message}", ex);
      }

      return null;
    }

    internal static MbusBaseObject ProcessDecodedOtherMeterEventData(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader, MbusDatarecordCollection allDataRecords)
    {
      var manufacturerCode = linkHeader.ManufacturerCode;
      var version = linkHeader.Version;

      // A null collection means nothing parsed, so the method returns before any record is read.
      // Only version 0x14 is decoded, into a two-port pulse counter; other versions give null.
      if (allDataRecords is null) return null;

      if (version is 0x14)
      {
        // Both counters are required 12-digit BCD records. If either is absent, reading .Value
        // fails and DecodeObject returns null.
        ulong nbrOfPulsesOnPort1 = (allDataRecords?.FindRecord<MbusDimensionless12DigitBcdDatarecord>(0)).Value;
        ulong nbrOfPulsesOnPort2 = (allDataRecords?.FindRecord<MbusDimensionless12DigitBcdDatarecord>(0, 1)).Value;

        var meterObject = new MbusGeneralPulseCounter(linkHeader, transportHeader)
        {
          NbrOfPulsesOnPort1 = nbrOfPulsesOnPort1,
          NbrOfPulsesOnPort2 = nbrOfPulsesOnPort2,
        };

        return meterObject;
      }

      return null;
    }

    internal static MbusBaseObject ProcessDecodedElectricityMeterEventData(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader, MbusDatarecordCollection allDataRecords)
    {
      var manufacturerCode = linkHeader.ManufacturerCode;
      var version = linkHeader.Version;

      // Versions 0x0A and 0x0B decode into an optical pulse counter from one required 12-digit BCD
      // record; every other version gives null.
      switch (version)
      {
        case 0x0A:
        case 0x0B:
          {
            ulong nbrOfPulses = (allDataRecords?.FindRecord<MbusDimensionless12DigitBcdDatarecord>(0, 1)).Value;

            var meterObject = new MbusOpticalPulseCounter(linkHeader, transportHeader)
            {
              NbrOfPulses = nbrOfPulses,
            };

            return meterObject;
          }
      }

      return null;
    }

    internal static MbusBaseObject ProcessDecodedSmokeDetectorEventData(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader, MbusDatarecordCollection allDataRecords)
    {
      var manufacturerCode = linkHeader.ManufacturerCode;
      var version = linkHeader.Version;

      // Versions below 0x0A read only a required 16-bit error message record as the status
      // bitmask. Every other version builds the MbusSmokeDetectorSMK2 object from the records
      // below.
      switch (version)
      {
        case < 0x0A:
          {
            var errorFlags = (allDataRecords?.FindRecord<MbusErrorMessage16BitIntegerDatarecord>()).ErrorMessage;

            var meterObject = new MbusSmokeDetector(linkHeader, transportHeader)
            {
              StatusBitmask = errorFlags,
            };

            return meterObject;
          }
        default:
          {
            // Note: This is NOT OMS compliant at all!!!
            var deviceStatus = allDataRecords?.FindRecord<MbusOmsGroupDatarecord.DeviceStatusSmokeAlarm>();
            // Every record in this block except the two ADC readings is required. If one is
            // missing, decoding fails here or in the initializer below, and DecodeObject returns
            // null.
            var nbrOfHoursUntilNextTest = allDataRecords?.FindRecord<MbusDimensionless16BitIntegerDatarecord>();
            var nbrOfHoursSinceLastTest = allDataRecords?.FindRecord<MbusDimensionless16BitIntegerDatarecord>(0, 1);
            var radioVoltage = allDataRecords?.FindRecord<MbusVoltageDatarecord>();
            var smokeDetectorVoltage = allDataRecords?.FindRecord<MbusVoltageDatarecord>(0, 1);
            var nbrOfDaysMounted = allDataRecords?.FindRecord<MbusOnTimeDatarecord>();
            var lastMeasuredSensitivitySmokeLevel = allDataRecords?.FindRecord<MbusDimensionless16BitIntegerDatarecord>(0, 2);
            var nbrOfFunctionTests = allDataRecords?.FindRecord<MbusOmsGroupDatarecord.NbrOfFunctionTests>();
            var nbrOfAlarms = allDataRecords?.FindRecord<MbusOmsGroupDatarecord.NbrOfAlarms>();

            ushort? adcBatteryRadio = null;
            ushort? adcMicrophone = null;

            // Nice to have!
            var btr = allDataRecords?.TryFindRecord<MbusVoltageDatarecord>(0, 2);
            var adc = allDataRecords?.TryFindRecord<MbusVoltageDatarecord>(0, 3);
            // The two ADC readings are set together or not at all: if either optional voltage
            // record is missing, both stay null.
            if (btr is not null && adc is not null)
            {
              adcBatteryRadio = btr.Voltage;
              adcMicrophone = adc.Voltage;
            }

            var meterObject = new MbusSmokeDetectorSMK2(linkHeader, transportHeader)
            {
              // Not OMS compliant!!!
              DeviceStatusSmokeAlarm = deviceStatus.Value,
              NbrOfHoursUntilNextTest = nbrOfHoursUntilNextTest.Value,
              NbrOfHoursSinceLastTest = nbrOfHoursSinceLastTest.Value,
              RadioVoltage = radioVoltage.Voltage,
              SmokeDetectorVoltage = smokeDetectorVoltage.Voltage,
              NbrOfDaysMounted = nbrOfDaysMounted.Value,
              LastMeasuredSensitivitySmokeLevel = lastMeasuredSensitivitySmokeLevel.Value,
              NbrOfFunctionTests = nbrOfFunctionTests.Value,
              NbrOfAlarms = nbrOfAlarms.Value,
              AdcBatteryRadio = adcBatteryRadio,
              AdcMicrophone = adcMicrophone,
            };

            return meterObject;
          }
      }
    }

    internal static MbusBaseObject ProcessDecodedRoomSensorEventData(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader, MbusDatarecordCollection allDataRecords)
    {
      var manufacturerCode = linkHeader.ManufacturerCode;
      var version = linkHeader.Version;

      // Every field of the room sensor is optional. A missing record only leaves its property
      // null, so the result can be an object with no readings at all.
      double? temperature = null;
      var temperatureRecord = allDataRecords?.TryFindRecord<MbusExternalTemperatureDatarecord>();
      if (temperatureRecord is not null)
        temperature = temperatureRecord.Temperature;

      double? humidity = null;
      if (humidity is null)
      {
        var humidityDatarecord = allDataRecords?.TryFindRecord<MbusRelativeHumidity16BitIntegerDatarecord>();
        if (humidityDatarecord is not null)
          humidity = humidityDatarecord.RelativeHumidity;
      }

      // The 16-bit humidity record is preferred. The 8-bit one is used only when no 16-bit record
      // was found.
      if (humidity is null)
      {
        var humidityDatarecord = allDataRecords?.TryFindRecord<MbusRelativeHumidity8BitIntegerDatarecord>();
        if (humidityDatarecord is not null)
          humidity = humidityDatarecord.RelativeHumidity;
      }

      ushort? voltage = null;
      ushort? sabotageAdcMeasured = null;
      ushort? sabotageAdcCalculated = null;

      var voltageRecord = allDataRecords?.TryFindRecord<MbusVoltageDatarecord>();
      if (voltageRecord is not null)
        voltage = voltageRecord.Voltage;

      var adcMeasuredRecord = allDataRecords?.TryFindRecord<MbusSpecialSupplierInformation16BitIntegerDatarecord>(0, 1);
      if (adcMeasuredRecord is not null)
        sabotageAdcMeasured = adcMeasuredRecord.Value;

      var adcCalculatedRecord = allDataRecords?.TryFindRecord<MbusSpecialSupplierInformation16BitIntegerDatarecord>(0, 2);
      if (adcCalculatedRecord is not null)
        sabotageAdcCalculated = adcCalculatedRecord.Value;

      var meterObject = new MbusRoomSensor(linkHeader, transportHeader)
      {
        Temperature = temperature,
        Humidity = humidity,
        Voltage = voltage,
        SabotageAdcMeasured = sabotageAdcMeasured,
        SabotageAdcCalculated = sabotageAdcCalculated,
      };
      return meterObject;
    }

    internal static MbusBaseObject ProcessDecodedDoorWindowSensorEventData(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader, MbusDatarecordCollection allDataRecords)
    {
      // This is the only handler that takes the version from a long transport header when one is
      // present. Version 0x07 gives a door/window device with two opening counters, 0x14 and 0x15
      // give a dry contact sensor, and any other version gives null. All records used in both
      // branches are required.
      var version = linkHeader.Version;
      if (transportHeader is MbusLongTransportHeader longTransportHeader)
        version = longTransportHeader.Version;

      switch (version)
      {
        case 0x07:
          {
            var digitalInputValue = allDataRecords?.FindRecord<MbusDigitalInputDatarecord>();
            var errorFlags = allDataRecords?.FindRecord<MbusErrorMessage16BitIntegerDatarecord>();
            var nbrOfOpeningsWithInternalMagnet = allDataRecords?.FindRecord<MbusDimensionless12DigitBcdDatarecord>();
            var nbrOfOpeningsWithExternalCable = allDataRecords?.FindRecord<MbusDimensionless12DigitBcdDatarecord>(0, 1);

            var meterObject = new MbusDoorWindowMonitoringDevice(linkHeader, transportHeader)
            {
              DigitalInputValue = digitalInputValue.Value,
              ErrorFlags = errorFlags.Value,
              TotalNbrOfOpeningsWithInternalMagnet = nbrOfOpeningsWithInternalMagnet.Value,
              TotalNbrOfOpeningsWithExternalCable = nbrOfOpeningsWithExternalCable.Value,
            };

            return meterObject;
          }

        case 0x14:
        case 0x15:
          {
            var digitalInputValue = allDataRecords?.FindRecord<MbusDigitalInputDatarecord>();
            var errorFlags = allDataRecords?.FindRecord<MbusErrorMessage16BitIntegerDatarecord>();

            var meterObject = new MbusDryContactSensor(linkHeader, transportHeader)
            {
              DigitalInputValue = digitalInputValue.Value,
              ErrorFlags = errorFlags.Value,
            };

            return meterObject;
          }
        default:
          break;
      }

      return null;
    }

    internal static MbusBaseObject ProcessDecodedLeakageSensorEventData(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader, MbusDatarecordCollection allDataRecords)
    {
      // Both records are required: a leakage sensor payload without a digital input or an error
      // message record fails, and DecodeObject returns null.
      var digitalInputDatarecord = allDataRecords?.FindRecord<MbusDigitalInputDatarecord>();
      var errorMessageDatarecord = allDataRecords?.FindRecord<MbusErrorMessage16BitIntegerDatarecord>();

      var meterObject = new MbusLeakageSensor(linkHeader, transportHeader)
      {
        DigitalInputMask = digitalInputDatarecord.DigitalInputMask,
        ErrorMessageMask = errorMessageDatarecord.ErrorMessage,
      };
      return meterObject;
    }

    internal static MbusBaseObject ProcessDecodeVOCSensorEventData(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader, MbusDatarecordCollection allDataRecords)
    {
      // Temperature, 16-bit humidity and the dimensionless 16-bit value are required. The on-time
      // and total operating time records are optional and only supply their day counts.
      var temperature = allDataRecords?.FindRecord<MbusExternalTemperatureDatarecord>();
      var humidity = allDataRecords?.FindRecord<MbusRelativeHumidity16BitIntegerDatarecord>();
      var voc = allDataRecords?.FindRecord<MbusDimensionless16BitIntegerDatarecord>();

      ushort? onTimeDays = null;
      var onTime = allDataRecords?.TryFindRecord<MbusOnTimeDatarecord>();
      if (onTime is not null) onTimeDays = onTime.Days;

      ushort? totalOperatingTimeDays = null;
      var totalOnTime = allDataRecords?.TryFindRecord<MbusTotalOperatingTimeDatarecord>();
      if (totalOnTime is not null) totalOperatingTimeDays = totalOnTime.Days;

      var meterObject = new MbusVOCSensor(linkHeader, transportHeader)
      {
        Temperature = temperature.Temperature,
        Humidity = humidity.RelativeHumidity,
        VOC = voc.Value,
        OnTimeDays = onTimeDays,
        TotalOperatingTimeDays = totalOperatingTimeDays,
      };

      return meterObject;
    }

    internal static MbusBaseObject ProcessDecodedCarbonDioxodeSensorEventData(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader, MbusDatarecordCollection allDataRecords)
    {
      // All three records are required. A payload lacking any of them fails, and DecodeObject
      // returns null.
      var temperature = allDataRecords?.FindRecord<MbusExternalTemperatureDatarecord>();
      var humidity = allDataRecords?.FindRecord<MbusRelativeHumidity16BitIntegerDatarecord>();
      var co2 = allDataRecords?.FindRecord<MbusDimensionless16BitIntegerDatarecord>();

      var meterObject = new MbusCarbonDioxideSensor(linkHeader, transportHeader)
      {
        Temperature = temperature.Temperature,
        Humidity = humidity.RelativeHumidity,
        CarbonDioxide = co2.Value,
      };

      return meterObject;
    }

    internal static MbusBaseObject ProcessDecodedEnvironmentalSensorEventData(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader, MbusDatarecordCollection allDataRecords)
    {
      // Temperature, humidity and digital input are required. Carbon dioxide, its serial number,
      // radon and pressure are optional and stay null when absent.
      var temperature = allDataRecords?.FindRecord<MbusExternalTemperatureDatarecord>();
      var humidity = allDataRecords?.FindRecord<MbusRelativeHumidity16BitIntegerDatarecord>();
      var digitalInputValue = allDataRecords?.FindRecord<MbusDigitalInputDatarecord>();

      var carbonDioxide = allDataRecords?.TryFindRecord<MbusDimensionless16BitIntegerDatarecord>();
      var carbonDioxideSerialNumber = allDataRecords?.TryFindRecord<MbusDimensionless32BitIntegerDatarecord>();
      var radon = allDataRecords?.TryFindRecord<MbusDimensionless16BitIntegerDatarecord>(0, 2);
      var pressure = allDataRecords?.TryFindRecord<MbusPressureDatarecord>();

      var meterObject = new MbusEnvironmentalSensor(linkHeader, transportHeader)
      {
        Temperature = temperature.Temperature,
        Humidity = humidity.RelativeHumidity,
        CarbonDioxide = carbonDioxide?.Value,
        CarbonDioxideSerialNumber = carbonDioxideSerialNumber?.Value,
        Radon = radon?.Value,
        Pressure = pressure?.Value,
        DigitalInputValue = digitalInputValue.Value,
      };
      return meterObject;
    }

    internal static MbusBaseObject ProcessDecodedRadioConverterMeterEventData(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader, MbusDatarecordCollection allDataRecords)
    {
      // Only the manufacturer code "LAS", in any letter case, is handled. Any other code gives
      // null, including the empty one BytesToManufacturerCode returns for 0 or 0xFFFF. Version
      // 0x04 builds a master with every field optional, 0x0A an outdoor pulse counter, and 0x14 a
      // Modbus master with every field optional.
      if (!linkHeader.ManufacturerCode.Equals("LAS", StringComparison.CurrentCultureIgnoreCase))
        return null;

      var version = linkHeader.Version;

      switch (version)
      {
        case 0x04:
          {
          Logger.Info("A nice MBUS master!?");
          var busCurrent = allDataRecords?.TryFindRecord<MbusBusCurrentDatarecord>();
          var errorMessage = allDataRecords?.TryFindRecord<MbusErrorMessage8BitIntegerDatarecord>();
          var overload = allDataRecords?.TryFindRecord<MbusDimensionless16BitIntegerDatarecord>(0, 2);
          var supportedMeters = allDataRecords?.TryFindRecord<MbusDimensionless16BitIntegerDatarecord>(1);
          var nbrOfMeters = allDataRecords?.TryFindRecord<MbusDimensionless16BitIntegerDatarecord>();
          var nbrOfMetersWithoutResponseOnLastRequest = allDataRecords?.TryFindRecord<MbusDimensionless16BitIntegerDatarecord>(0, 1);
          var powerToDevice = allDataRecords?.TryFindRecord<MbusVoltageDatarecord>();
          var minutesUntilNewScan = allDataRecords?.TryFindRecord<MbusDimensionless16BitIntegerDatarecord>(0, 3);
          var LIMSVersion = allDataRecords?.TryFindRecord<MbusVersionDatarecord>();

          var lima2BaseMeterObject = new MbusMaster(linkHeader, transportHeader)
          {
            UsedBusCurrent = busCurrent?.Current,
            ErrorFlags = errorMessage?.ErrorMessage,
            NbrOfOverloadsLast24h = overload?.Value,
            MaxSupportedMeters = supportedMeters?.Value,
            NbrOfMetersFoundOnBus = nbrOfMeters?.Value,
            NbrOfMetersWithoutResponseOnLastRequest = nbrOfMetersWithoutResponseOnLastRequest?.Value,
            PowerToDevice = powerToDevice?.Value,
            MinutesUntilNewBusScan = minutesUntilNewScan?.Value,
            SvnVersion = LIMSVersion?.Version,
          };

          return lima2BaseMeterObject;
          }

        case 0x0A:
          {
            // Version 0x0A reads the collection without ?., so a payload with no records throws
            // and DecodeObject returns null. Current time, counter value and the version record
            // are required, while the error flags default to 0 when their record is absent.
            var currentTime = allDataRecords.FindRecord<MbusDateTimeFormatFDatarecord>().DateTime;
            var counterValue = allDataRecords.FindRecord<MbusDimensionless32BitIntegerDatarecord>().Value;
            var lastError = allDataRecords.TryFindRecord<MbusErrorMessage16BitIntegerDatarecord>();
            ushort errorFlags = 0;
            if (lastError is object)
              errorFlags = lastError.Value;

            // Each stored reading needs both its counter and its date record; if either is
            // missing, that due date stays null. The three readings differ only in the first
            // argument given to TryFindRecord: 1, 2 or 3.
            MbusOutdoorPulseCounter.Storage dueDate0 = null;
            var cumulativeCounterNow = allDataRecords.TryFindRecord<MbusDimensionless32BitIntegerDatarecord>(1);
            var cumulativeCounterNowDate = allDataRecords.TryFindRecord<MbusDateTimeFormatFDatarecord>(1);
            if (cumulativeCounterNow is object && cumulativeCounterNowDate is object)
            {
              uint nbrOfPulses = cumulativeCounterNow.Value;
              DateTime dateTime = cumulativeCounterNowDate.DateTime;
              dueDate0 = new MbusOutdoorPulseCounter.Storage()
              {
                NbrOfPulses = nbrOfPulses,
                DateTime = dateTime,
              };
            }

            MbusOutdoorPulseCounter.Storage dueDate1 = null;
            var prevMonthPulses = allDataRecords.TryFindRecord<MbusDimensionless32BitIntegerDatarecord>(2);
            var prevMonthPulsesDateTime = allDataRecords.TryFindRecord<MbusDateTimeFormatFDatarecord>(2);
            if (prevMonthPulses is object && prevMonthPulsesDateTime is object)
            {
              uint nbrOfPulses = prevMonthPulses.Value;
              DateTime dateTime = prevMonthPulsesDateTime.DateTime;
              dueDate1 = new MbusOutdoorPulseCounter.Storage()
              {
                NbrOfPulses = nbrOfPulses,
                DateTime = dateTime,
              };
            }

            MbusOutdoorPulseCounter.Storage dueDate2 = null;
            var prev2MonthsPulses = allDataRecords.TryFindRecord<MbusDimensionless32BitIntegerDatarecord>(3);
            var prev2MonthsPulsesDateTime = allDataRecords.TryFindRecord<MbusDateTimeFormatFDatarecord>(3);
            if (prev2MonthsPulses is object && prev2MonthsPulsesDateTime is object)
            {
              uint nbrOfPulses = prev2MonthsPulses.Value;
              DateTime dateTime = prev2MonthsPulsesDateTime.DateTime;
              dueDate2 = new MbusOutdoorPulseCounter.Storage()
              {
                NbrOfPulses = nbrOfPulses,
                DateTime = dateTime,
              };
            }

            var version2 = allDataRecords.FindRecord<MbusVersionDatarecord>().Value;

            var meterObject = new MbusOutdoorPulseCounter(linkHeader, transportHeader)
            {
              CurrentTime = currentTime,
              NbrOfPulses = counterValue,
              ErrorFlags = errorFlags,
              DueDate0 = dueDate0,
              DueDate1 = dueDate1,
              DueDate2 = dueDate2,
              SoftwareVersion = version2,
            };
            return meterObject;
          }

        case 0x14:
          {
            // Every field here is optional: the ?. after each TryFindRecord turns a missing record
            // into a null property.
            var slaveAddress = allDataRecords?.TryFindRecord<MbusSlaveAddressDatarecord>()?.SlaveAddress;
            var totalMessagesTransmitted = allDataRecords?.TryFindRecord<MbusDimensionless32BitIntegerDatarecord>(0, 1)?.Value;
            var totalMessagesReceived = allDataRecords?.TryFindRecord<MbusDimensionless32BitIntegerDatarecord>(0, 2)?.Value;
            var defectTelegrams = allDataRecords?.TryFindRecord<MbusDimensionless8BitIntegerDatarecord>(0, 3)?.Value;
            var packetIndexesWithoutResponseLastMask = allDataRecords?.TryFindRecord<MbusDimensionless64BitIntegerDatarecord>(0, 4)?.Value;
            var packetIndexesWithoutResponseEverMask = allDataRecords?.TryFindRecord<MbusDimensionless64BitIntegerDatarecord>(0, 5)?.Value;
            var startRegister = allDataRecords?.TryFindRecord<MbusDimensionless16BitIntegerDatarecord>()?.Value;
            var usedMessageSlots = allDataRecords?.TryFindRecord<MbusDimensionless8BitIntegerDatarecord>(1)?.Value;
            var usedMessageSlotIndexesMask = allDataRecords?.TryFindRecord<MbusDimensionless64BitIntegerDatarecord>(1, 1)?.Value;
            var batteryLevel = allDataRecords?.TryFindRecord<MbusVoltageDatarecord>()?.Value;
            var LIMSVersion = allDataRecords?.TryFindRecord<MbusVersionDatarecord>()?.Value;
            var index = allDataRecords?.TryFindRecord<MbusParameterSetIdentificationDatarecord>()?.Index;
            var errorMessage = allDataRecords?.TryFindRecord<MbusErrorMessage16BitIntegerDatarecord>()?.ErrorMessage;
            var manufacturerSpecific = allDataRecords?.TryFindRecord<MbusManufacturerSpecificProtocolDatarecord>()?.ManufacturerSpecificProtocol;

            var meterobject = new MbusModbusMaster(linkHeader, transportHeader)
            {
              SlaveAddress = slaveAddress,
              TotalNbrOfMessagesTransmitted = totalMessagesTransmitted,
              TotalNbrOfMessagesReceived = totalMessagesReceived,
              NbrOfDevicesWithoutResponse = defectTelegrams,
              PacketIndexesWithoutResponseLastMask = packetIndexesWithoutResponseLastMask,
              PacketIndexesWithoutResponseEverMask = packetIndexesWithoutResponseEverMask,
              NbrOfUsedMessageSlots = usedMessageSlots,
              UsedMessageSlotIndexesMask = usedMessageSlotIndexesMask,
              StartRegister = startRegister,
              BatteryLevel = batteryLevel,
              SvnVersion = LIMSVersion,
              Index = index,
              ErrorFlags = errorMessage,
              ReceivedPacketFromSlave = manufacturerSpecific,
            };
            return meterobject;
          }
        default:
          break;
      }

      return null;
    }

    internal static MbusBaseObject ProcessDecodedUnidirectionalRepeaterEventData(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader, MbusDatarecordCollection allDataRecords)
    {
      // The version and voltage records are required. The routing-slot count comes from its
      // dedicated record when present, otherwise from a dimensionless 16-bit record. Both are
      // assignable to AbstractMbus16BitIntegerDatarecord, so Value is read the same way.
      if (allDataRecords is null) return null;

      var version = allDataRecords?.FindRecord<MbusVersionDatarecord>();
      var voltage = allDataRecords?.FindRecord<MbusVoltageDatarecord>();

      AbstractMbus16BitIntegerDatarecord usedRoutingSlots = allDataRecords?.TryFindRecord<MbusUsedRoutingSlotsDatarecord>();
      if (usedRoutingSlots is null)
        usedRoutingSlots = allDataRecords?.FindRecord<MbusDimensionless16BitIntegerDatarecord>(0, 1);

      var repeater = new MbusUnidirectionalRepeater(linkHeader, transportHeader)
      {
        SvnVersion = version.Version,
        NbrOfUsedRoutingSlots = usedRoutingSlots.Value,
        CurrentBatteryVoltage = voltage.Voltage,
      };

      return repeater;
    }

    public static bool IsPayloadEncrypted(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader)
    {
      // Only the transport header's crypto mode decides, which is the same test DecodeObject uses
      // before decrypting.
      if (transportHeader.Mode != MbusTransportHeader.CryptoMode.None) return true;

      return false;
    }

    #endregion Helper functions


    #region Helper functions

    /// <summary>
    /// Maps a record's DIB data coding and VIB bytes to the record class that is created for it.
    /// </summary>
    private class DatarecordMappingCollection : List<DatarecordMapping>
    {
      /// <summary>
      /// Scans in list order and stops at the first mapping whose data coding equals the DIB's and
      /// whose VIB bytes match the record's VIB from index 0. Each hit creates a fresh instance
      /// through Activator, which needs a public parameterless constructor. No match returns null,
      /// and the caller then falls back to UnknownMbusBaseDatarecord.
      /// </summary>
      public AbstractMbusBaseDatarecord FindMatchingDatarecord(Dib dib, Vib vib)
      {
        foreach (var mapping in this)
        {
          if (mapping.DataCoding == dib.DataCoding && ByteHelper.MatchesSubArray(vib.Bytes, 0, mapping.Vib))
          {
            return (AbstractMbusBaseDatarecord)Activator.CreateInstance(mapping.Type);
          }
        }
        return null;
      }
    } // DatarecordMappingCollection

    /// <summary>
    /// One row of the lookup table. Its properties are set only in the constructor.
    /// </summary>
    private class DatarecordMapping
    {
      public Dib.DataCodingType DataCoding { get; private set; }
      public byte[] Vib { get; private set; }
      public Type Type { get; private set; }

      public DatarecordMapping(Dib.DataCodingType dataCoding, byte[] vib, Type type)
      {
        DataCoding = dataCoding;
        Vib = vib;
        Type = type;
      }
    } // DatarecordMapping

    /// <summary>
    /// A static table shared by every call. Because FindMatchingDatarecord stops at the first
    /// match, a row placed earlier wins over any later row that would also match. A new record
    /// class is recognised only once it has a row here built from its DIB_DATA_CODING and
    /// VIB_BYTES.
    /// </summary>
    private static readonly DatarecordMappingCollection Mappings = new DatarecordMappingCollection()
    {
      new DatarecordMapping( MbusBusCurrentDatarecord.DIB_DATA_CODING, MbusBusCurrentDatarecord.VIB_BYTES , typeof( MbusBusCurrentDatarecord ) ),
      new DatarecordMapping( MbusCumulativeCounterDatarecord.DIB_DATA_CODING, MbusCumulativeCounterDatarecord.VIB_BYTES , typeof( MbusCumulativeCounterDatarecord ) ),
      new DatarecordMapping( MbusDigitalInputDatarecord.DIB_DATA_CODING, MbusDigitalInputDatarecord.VIB_BYTES , typeof( MbusDigitalInputDatarecord ) ),
      new DatarecordMapping( MbusDimensionless12DigitBcdDatarecord.DIB_DATA_CODING, MbusDimensionless12DigitBcdDatarecord.VIB_BYTES , typeof( MbusDimensionless12DigitBcdDatarecord ) ),
      new DatarecordMapping( MbusDimensionless8BitIntegerDatarecord.DIB_DATA_CODING, MbusDimensionless8BitIntegerDatarecord.VIB_BYTES , typeof( MbusDimensionless8BitIntegerDatarecord ) ),
      new DatarecordMapping( MbusDimensionless16BitIntegerDatarecord.DIB_DATA_CODING, MbusDimensionless16BitIntegerDatarecord.VIB_BYTES , typeof( MbusDimensionless16BitIntegerDatarecord ) ),
      new DatarecordMapping( MbusDimensionless32BitIntegerDatarecord.DIB_DATA_CODING, MbusDimensionless32BitIntegerDatarecord.VIB_BYTES , typeof( MbusDimensionless32BitIntegerDatarecord ) ),
      new DatarecordMapping( MbusDimensionless64BitIntegerDatarecord.DIB_DATA_CODING, MbusDimensionless64BitIntegerDatarecord.VIB_BYTES , typeof( MbusDimensionless64BitIntegerDatarecord ) ),
      new DatarecordMapping( MbusErrorMessage8BitIntegerDatarecord.DIB_DATA_CODING, MbusErrorMessage8BitIntegerDatarecord.VIB_BYTES , typeof( MbusErrorMessage8BitIntegerDatarecord ) ),
      new DatarecordMapping( MbusErrorMessage16BitIntegerDatarecord.DIB_DATA_CODING, MbusErrorMessage16BitIntegerDatarecord.VIB_BYTES , typeof( MbusErrorMessage16BitIntegerDatarecord ) ),
      new DatarecordMapping( MbusExternalTemperatureDatarecord.DIB_DATA_CODING, MbusExternalTemperatureDatarecord.VIB_BYTES , typeof( MbusExternalTemperatureDatarecord ) ),
      new DatarecordMapping( MbusFabricationNumberDatarecord.DIB_DATA_CODING, MbusFabricationNumberDatarecord.VIB_BYTES , typeof( MbusFabricationNumberDatarecord ) ),
      new DatarecordMapping( MbusIccidDatarecord.DIB_DATA_CODING, MbusIccidDatarecord.VIB_BYTES , typeof( MbusIccidDatarecord ) ),
      new DatarecordMapping( MbusImeiDatarecord.DIB_DATA_CODING, MbusImeiDatarecord.VIB_BYTES , typeof( MbusImeiDatarecord ) ),
      new DatarecordMapping( MbusManufacturerSpecificProtocolDatarecord.DIB_DATA_CODING,MbusManufacturerSpecificProtocolDatarecord.VIB_BYTES , typeof( MbusManufacturerSpecificProtocolDatarecord ) ),
      new DatarecordMapping( MbusMessageIdentificationNumberDatarecord.DIB_DATA_CODING, MbusMessageIdentificationNumberDatarecord.VIB_BYTES , typeof( MbusMessageIdentificationNumberDatarecord ) ),
      new DatarecordMapping( MbusModelVersionDatarecord.DIB_DATA_CODING, MbusModelVersionDatarecord.VIB_BYTES , typeof( MbusModelVersionDatarecord ) ),
      new DatarecordMapping( MbusOmsGroupDatarecord.DeviceStatusSmokeAlarm.DIB_DATA_CODING, MbusOmsGroupDatarecord.DeviceStatusSmokeAlarm.VIB_BYTES , typeof( MbusOmsGroupDatarecord.DeviceStatusSmokeAlarm ) ),
      new DatarecordMapping( MbusOmsGroupDatarecord.NbrOfAlarms.DIB_DATA_CODING, MbusOmsGroupDatarecord.NbrOfAlarms.VIB_BYTES , typeof( MbusOmsGroupDatarecord.NbrOfAlarms ) ),
      new DatarecordMapping( MbusOmsGroupDatarecord.NbrOfFunctionTests.DIB_DATA_CODING, MbusOmsGroupDatarecord.NbrOfFunctionTests.VIB_BYTES , typeof( MbusOmsGroupDatarecord.NbrOfFunctionTests ) ),
      new DatarecordMapping( MbusOnTimeDatarecord.DIB_DATA_CODING, MbusOnTimeDatarecord.VIB_BYTES , typeof( MbusOnTimeDatarecord ) ),
      new DatarecordMapping( MbusDateTimeFormatFDatarecord.DIB_DATA_CODING, MbusDateTimeFormatFDatarecord.VIB_BYTES , typeof( MbusDateTimeFormatFDatarecord ) ),
      new DatarecordMapping( MbusDateTimeFormatIDatarecord.DIB_DATA_CODING, MbusDateTimeFormatIDatarecord.VIB_BYTES , typeof( MbusDateTimeFormatIDatarecord ) ),
      new DatarecordMapping( MbusParameterSetIdentificationDatarecord.DIB_DATA_CODING, MbusParameterSetIdentificationDatarecord.VIB_BYTES , typeof( MbusParameterSetIdentificationDatarecord ) ),
      new DatarecordMapping( MbusPressureDatarecord.DIB_DATA_CODING, MbusPressureDatarecord.VIB_BYTES , typeof( MbusPressureDatarecord ) ),
      new DatarecordMapping( MbusRelativeHumidity8BitIntegerDatarecord.DIB_DATA_CODING, MbusRelativeHumidity8BitIntegerDatarecord.VIB_BYTES , typeof( MbusRelativeHumidity8BitIntegerDatarecord ) ),
      new DatarecordMapping( MbusRelativeHumidity16BitIntegerDatarecord.DIB_DATA_CODING, MbusRelativeHumidity16BitIntegerDatarecord.VIB_BYTES , typeof( MbusRelativeHumidity16BitIntegerDatarecord ) ),
      new DatarecordMapping( MbusRelativeRssiDatarecord.DIB_DATA_CODING, MbusRelativeRssiDatarecord.VIB_BYTES , typeof( MbusRelativeRssiDatarecord ) ),
      new DatarecordMapping( MbusRssiDatarecord.DIB_DATA_CODING, MbusRssiDatarecord.VIB_BYTES , typeof( MbusRssiDatarecord ) ),
      new DatarecordMapping( MbusSerial32BitIntegerDatarecord.DIB_DATA_CODING, MbusSerial32BitIntegerDatarecord.VIB_BYTES , typeof( MbusSerial32BitIntegerDatarecord ) ),
      new DatarecordMapping( MbusSerial64BitIntegerDatarecord.DIB_DATA_CODING, MbusSerial64BitIntegerDatarecord.VIB_BYTES , typeof( MbusSerial64BitIntegerDatarecord ) ),
      new DatarecordMapping( MbusSlaveAddressDatarecord.DIB_DATA_CODING, MbusSlaveAddressDatarecord.VIB_BYTES , typeof( MbusSlaveAddressDatarecord ) ),
      new DatarecordMapping( MbusSpecialSupplierInformation8BitIntegerDatarecord.DIB_DATA_CODING, MbusSpecialSupplierInformation8BitIntegerDatarecord.VIB_BYTES , typeof( MbusSpecialSupplierInformation8BitIntegerDatarecord ) ),
      new DatarecordMapping( MbusSpecialSupplierInformation16BitIntegerDatarecord.DIB_DATA_CODING, MbusSpecialSupplierInformation16BitIntegerDatarecord.VIB_BYTES , typeof( MbusSpecialSupplierInformation16BitIntegerDatarecord ) ),
      new DatarecordMapping( MbusTimeDurationInMinutesDatarecord.DIB_DATA_CODING, MbusTimeDurationInMinutesDatarecord.VIB_BYTES , typeof( MbusTimeDurationInMinutesDatarecord ) ),
      new DatarecordMapping( MbusTimeDurationInSecondsDatarecord.DIB_DATA_CODING, MbusTimeDurationInSecondsDatarecord.VIB_BYTES , typeof( MbusTimeDurationInSecondsDatarecord ) ),
      new DatarecordMapping( MbusTotalOperatingTimeDatarecord.DIB_DATA_CODING, MbusTotalOperatingTimeDatarecord.VIB_BYTES , typeof( MbusTotalOperatingTimeDatarecord ) ),
      new DatarecordMapping( MbusUsedRoutingSlotsDatarecord.DIB_DATA_CODING, MbusUsedRoutingSlotsDatarecord.VIB_BYTES , typeof( MbusUsedRoutingSlotsDatarecord ) ),
      new DatarecordMapping( MbusVersionDatarecord.DIB_DATA_CODING, MbusVersionDatarecord.VIB_BYTES , typeof( MbusVersionDatarecord ) ),
      new DatarecordMapping( MbusVoltageDatarecord.DIB_DATA_CODING, MbusVoltageDatarecord.VIB_BYTES , typeof( MbusVoltageDatarecord ) ),
      new DatarecordMapping( MbusWmbusDataContainerDatarecord.DIB_DATA_CODING, MbusWmbusDataContainerDatarecord.VIB_BYTES , typeof( MbusWmbusDataContainerDatarecord ) ),
    };

    /// <summary>
    /// The single log4net logger for this static class, used by all the warning and info messages
    /// above.
    /// </summary>
    private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(MbusHelper));

    /// <summary>
    /// Helper to parse datarecords correctly into objects...
    /// </summary>
    public static MbusDatarecordCollection ExtractAllDataRecords(byte[] dataBytes, int offset = 0)
    {
      // Reads records back to back from offset until the data ends or a record boundary holds 0x2F
      // or 0x0F; those bytes are checked only where a record would start. A record that throws
      // ends extraction, but the records read so far are kept. An empty result is returned as null
      // rather than an empty collection.
      int currentOffset = offset;

      // Extract all datarecords...
      var allDataRecords = new MbusDatarecordCollection();
      while (currentOffset < dataBytes.Length && (dataBytes[currentOffset] != 0x2F && dataBytes[currentOffset] != 0x0F))
      {
        AbstractMbusBaseDatarecord dataRecord = null;
        try
        {
          int bytesConsumed = CreateDataRecord(dataBytes, currentOffset, out dataRecord);
          if (bytesConsumed > 0 && dataRecord is not null)
          {
            allDataRecords.Add(dataRecord);
            currentOffset += bytesConsumed;
          }
        }
        catch (Exception ex)
        {
          Logger.Warn($"Failed creating data record", ex);
          break;
        }
      }

      if (allDataRecords.Count > 0)
        return allDataRecords;

      return null;
    }

    /// <summary>
    /// Parses one record at offset as DIB bytes, then VIB bytes, then data. It returns the total
    /// number of bytes used, which ExtractAllDataRecords adds to its offset to reach the next
    /// record.
    /// </summary>
    private static int CreateDataRecord(byte[] dataBytes, int offset, out AbstractMbusBaseDatarecord datarecord)
    {
      var currentOffset = offset;

      // Validate extraction
      var dibBytes = new List<byte>();
      if (currentOffset < dataBytes.Length)
      {
        // DIB bytes are taken while the top bit is set, plus the first byte without it, so 0x84
        // 0x40 … gives a 2-byte DIB.
        do
        {
          dibBytes.Add(dataBytes[currentOffset]);
          if (currentOffset >= dataBytes.Length)
            break;
        }
        while ((dataBytes[currentOffset++] & 0x80) == 0x80);
      }

      var vibBytes = new List<byte>();
      // VIB bytes follow the same top-bit rule. For a VIF whose low seven bits are 0x7C, the next
      // byte is a count, and that byte plus count more go into the VIB. FC 02 41 42 yields all
      // four bytes, and because 0xFC has its top bit set, one more VIF byte is read after them.
      while (currentOffset < dataBytes.Length)
      {
        var vifByte = dataBytes[currentOffset++];
        vibBytes.Add(vifByte);

        // Manufacturer specific VIF followed by its length byte
        if (Convert.ToByte(vifByte & 0x7F) == 0x7C)
        {
          byte vibManufactorSpecificByteCount = dataBytes[currentOffset];
          for (int i = 0; i < (vibManufactorSpecificByteCount + 1); i++)
            vibBytes.Add(dataBytes[currentOffset++]);
        }

        // Another byte to follow?
        if (Convert.ToByte(vifByte & 0x80) != 0x80)
          break;
      }

      // A record needs at least one DIB and one VIB byte. A DIB that runs to the end of the data
      // leaves the VIB empty, and the throw below is caught by ExtractAllDataRecords, which stops
      // there.
      if (dibBytes?.Count == 0)
        throw new Exception( Resources.Mbus.MissingDataRecordDib );

      if (vibBytes?.Count == 0)
        throw new Exception( Resources.Mbus.MissingDataRecordVib );

      var dib = new Dib(dibBytes.ToArray());
      var vib = new Vib(vibBytes.ToArray());

      // A mapped record parses its own value through ProcessData, starting right after the VIB,
      // and reports how many bytes it used.
      datarecord = Mappings.FindMatchingDatarecord( dib, vib );
      if (datarecord is not null)
      {
        datarecord.Dib = dib;
        datarecord.Vib = vib;

        var dataBytesConsumed = datarecord.ProcessData(dataBytes, currentOffset);
        currentOffset += dataBytesConsumed;
      }
      else
      {
        // Unmapped records are still kept. GetDataFieldLength gives their data length from the
        // DIB, and the raw bytes are copied, or left null when the length is 0 or less. The record
        // is stored as UnknownMbusBaseDatarecord so parsing can continue past it. Array.Copy
        // throws if that length runs past the end of the data.
        Logger.Warn($"Opps -- unsupported datarecord found (DIB: {dib}, VIB: {vib}), try to extract it anyways...");
        // DIB - Data information block
        int length = dib.GetDataFieldLength(dataBytes, currentOffset);

        byte[] dataRecordBytes = null;
        if (length > 0)
        {
          dataRecordBytes = new byte[length];
          Array.Copy(dataBytes, currentOffset, dataRecordBytes, 0, length);
          currentOffset += length;
        }

        datarecord = new UnknownMbusBaseDatarecord(dataRecordBytes)
        {
          Dib = dib,
          Vib = vib,
        };
      }

      // Return amount of bytes used...
      return currentOffset - offset;
    }

    #endregion Helper functions
  }
}
