using System;
using System.Collections.Generic;

namespace Velsavo.Mbus.Models.Datarecords
{
  /// <summary>
  /// The records of one telegram in the order they were read.
  /// </summary>
  public class MbusDatarecordCollection : List<AbstractMbusBaseDatarecord>
  {
    /// <summary>
    /// The record of type T with the given storage number; index counts the records of that type
    /// and storage number in telegram order, so (0, 1) is the second one with storage number 0.
    /// Throws when there is no such record.
    /// </summary>
    public T FindRecord<T>(int storageNumber = 0, int index = 0) where T : AbstractMbusBaseDatarecord
    {
      var record = TryFindRecord<T>(storageNumber, index);
      if (record is null)
        throw new Exception(Resources.Mbus.MissingRequiredDataRecord);
      return record;
    }

    /// <summary>
    /// As FindRecord, but returns null when there is no such record.
    /// </summary>
    public T TryFindRecord<T>(int storageNumber = 0, int index = 0) where T : AbstractMbusBaseDatarecord
    {
      int found = 0;
      foreach (var record in this)
      {
        if (record is T typedRecord && record.Dib?.StorageNumber == storageNumber)
        {
          if (found == index)
            return typedRecord;
          found++;
        }
      }
      return null;
    }
  }
}
