/*
 * Registers card 0 as a PCI_IO16 board, prints its firmware and DLL versions, exercises its output
 * and input ports, then releases it.
 */
using System;
using static LC_PCI_Dask64;

// A negative result is an error code; on success the card used below is card 0.
short result = LC_Register_Card(PCI_IO16, 0);
if (result < 0)
{
    Console.WriteLine($"LC_Register_Card: {result}");
    return;
}
LC_Get_FwAndDllVer(0, out int firmware, out int dll);
Console.WriteLine($"firmware {firmware:X}, DLL {dll:X}");
LC_DO_WritePort(0, 0, 0x1234);
LC_DO_WriteLine(0, 0, 15, 1);
LC_DO_ReadPort(0, 0, out uint outputs);
LC_DI_ReadPort(0, 0, out uint inputs);
LC_DI_ReadLine(0, 0, 15, out ushort line);
Console.WriteLine($"outputs {outputs:X4}, inputs {inputs:X4}, input line 15: {line}");
LC_Release_Card(0);
