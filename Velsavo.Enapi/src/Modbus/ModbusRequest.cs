using System;

namespace Velsavo.Modbus.Models
{
    /// <summary>
    /// Modbus function codes a request can use.
    /// </summary>
    public enum ModbusFunctionCode : byte
    {
        /// <summary>No request in this slot (the Modbus master tab shows empty rows with it).</summary>
        [System.ComponentModel.Description("-")]
        None = 0,
        [System.ComponentModel.Description("Read coils")]
        ReadCoils = 1,
        [System.ComponentModel.Description("Read discrete inputs")]
        ReadDiscreteInputs = 2,
        [System.ComponentModel.Description("Read holding registers")]
        ReadHoldingRegisters = 3,
        [System.ComponentModel.Description("Read input registers")]
        ReadInputRegisters = 4
    }

    /// <summary>
    /// One Modbus read request: slave, function code, first address and number of items.
    /// </summary>
    public class ModbusRequest : IEquatable<ModbusRequest>
    {
        public byte SlaveAddress { get; set; }
        public ModbusFunctionCode FunctionCode { get; set; }
        public ushort StartAddress { get; set; }
        public ushort Quantity { get; set; }

        /// <summary>
        /// Requests are equal when all four fields are.
        /// </summary>
        public bool Equals(ModbusRequest other)
        {
            return other != null &&
                SlaveAddress == other.SlaveAddress &&
                FunctionCode == other.FunctionCode &&
                StartAddress == other.StartAddress &&
                Quantity == other.Quantity;
        }
    }
}
