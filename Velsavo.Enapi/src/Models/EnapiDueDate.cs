/*
 * Pairs a due-date type with its date and time.
 */
using System;

namespace Velsavo.Enapi.Models
{
	public class EnapiDueDate
	{
		public EnapiDueDateType Type { get; set; }
		public DateTime DateTime { get; set; }
	}
}
