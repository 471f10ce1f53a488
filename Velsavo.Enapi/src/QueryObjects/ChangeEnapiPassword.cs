/*
 * Builds a change-password request and checks the device's reply to it. GenerateRequest turns both
 * passwords from strings into exactly four bytes each and appends them after the new level, behind
 * the command header. ProcessResponse then reads the success flag and the echoed level and
 * password, and throws if either echo differs from what was sent. SuccessfullyChanged and
 * ChangedPassword stay false and null until a response is processed.
 */
using System;
using System.IO;
using Velsavo.Enapi.Exceptions;
using Velsavo.Enapi.Models;
using Velsavo.Enapi.Resources;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    internal class ChangeEnapiPassword : AbstractEnapiQueryObject
    {
        public string OldPassword { get; protected set; }
        public string NewPassword { get; protected set; }
        public byte NewPasswordLevel { get; protected set; }
        public bool SuccessfullyChanged { get; protected set; }
        public string ChangedPassword { get; protected set; }

        public ChangeEnapiPassword(string oldPassword, string newPassword, byte newPasswordLevel)
        {
            OldPassword = oldPassword;
            NewPassword = newPassword;
            NewPasswordLevel = newPasswordLevel;

            SuccessfullyChanged = false;
            ChangedPassword = null;
        }

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            byte[] currentPassword = null;
            byte[] newPassword = null;

            // Conversion errors are swallowed here, so a thrown error and a null result both end
            // in the same invalid-format exception below.
            try
            {
                currentPassword = ByteHelper.BcdStringToBytes(OldPassword);
                newPassword = ByteHelper.BcdStringToBytes(NewPassword);
            }
            catch (Exception) {}

            if (currentPassword == null)
            {
                throw new Exception(Resources.Enapi.InvalidPasswordFormat);
            }

            if (newPassword == null)
            {
                throw new Exception(Resources.Enapi.InvalidPasswordFormat);
            }

            // Each password must convert to exactly four bytes, because the payload below has
            // fixed positions.
            if (currentPassword.Length != 4)
            {
                throw new Exception(Resources.Enapi.InvalidPasswordLength);
            }

            if (newPassword.Length != 4)
            {
                throw new Exception(Resources.Enapi.InvalidPasswordLength);
            }

            // The payload is 9 bytes: the level at 0, the old password at 1 to 4 and the new
            // password at 5 to 8.
            var memStream = new MemoryStream();
            memStream.WriteByte(NewPasswordLevel);
            memStream.Write(currentPassword, 0, currentPassword.Length);
            memStream.Write(newPassword, 0, newPassword.Length);

            var dataBytes = memStream.ToArray();
            var dataLength = dataBytes.Length;
            // The payload is built first so that its length (9) can go into the command header;
            // the stream is then replaced by one holding the header, and the payload is appended
            // after it.
            memStream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ChangePassword, Convert.ToUInt32(dataLength)));
            memStream.Write(dataBytes, 0, dataLength);

            return memStream.ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            uint dataOffset;
            // A minimum of 6 data bytes covers the success flag, the level byte and the four
            // password bytes.
            var responseSize = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ChangePasswordResponse, 0), out dataOffset, 6);

            SuccessfullyChanged = dataBytes[dataOffset] == 1;

            var changedPasswordLevel = dataBytes[dataOffset+1];
            if (changedPasswordLevel != NewPasswordLevel)
            {
                throw new Exception(string.Format(Resources.Enapi.ChangedPasswordLevelMismatch, changedPasswordLevel, NewPasswordLevel));
            }

            // The comparison ignores case, so an echo that differs from NewPassword only in letter
            // case is accepted.
            ChangedPassword = ByteHelper.BytesToBcdString(dataBytes, 4, dataOffset+2);
            if (!NewPassword.Equals(ChangedPassword, StringComparison.InvariantCultureIgnoreCase))
            {
                throw new Exception(string.Format(Resources.Enapi.ChangedPasswordMismatch, ChangedPassword, NewPassword));
            }

            return responseSize;
        }        
    }
}
