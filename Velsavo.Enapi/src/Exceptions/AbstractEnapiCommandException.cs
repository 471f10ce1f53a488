/*
 * Base exception for command failures that keeps the failing command so callers can inspect it.
 */
using System;

using Velsavo.Enapi.Models;
using Velsavo.Enapi.Resources;

namespace Velsavo.Enapi.Exceptions
{
    public abstract class AbstractEnapiCommandException : Exception
    {
        public EnapiCommand Command { get; private set; }

        /// <summary>
        /// A null message falls back to a resource format string filled in with the command.
        /// </summary>
        public AbstractEnapiCommandException(EnapiCommand command, string message = null)
            : base(message ?? string.Format(Resources.Enapi.EnapiCommandException, command))
        {
            this.Command = command;
        }
    }
}
