/*
 * Declares P/Invoke entry points into the native LC_PCI_Dask.dll: reading firmware and DLL
 * versions, registering and releasing a card, and reading or writing whole digital ports or single
 * lines. Each function hands back the native short result unchanged, and any values read come back
 * through out parameters.
 */
using System;
using System.Runtime.InteropServices;

public class LC_PCI_Dask
{
    public const ushort PCI_IO16       = 6;          
    public const ushort PCI_IO32       = 16;
        
    /// <summary>
    /// Cdecl must match how the native exports were built; a mismatched convention unbalances the
    /// stack after each call.
    /// </summary>
    [DllImport("LC_PCI_Dask.dll",  CallingConvention = CallingConvention.Cdecl)]
    public static extern short LC_Get_FwAndDllVer(ushort CardNumber, out Int32 FwValue, out Int32 DllValue);
    [DllImport("LC_PCI_Dask.dll",  CallingConvention = CallingConvention.Cdecl)]
    public static extern short LC_Register_Card (ushort  CardType, ushort  CardNum);
    [DllImport("LC_PCI_Dask.dll",  CallingConvention = CallingConvention.Cdecl)]
    public static extern short LC_Release_Card (ushort  CardNumber);

    /// <summary>
    /// The native function fills the out UInt32 with the whole port's bits, while ReadLine returns
    /// a single line's state as a ushort.
    /// </summary>
    [DllImport("LC_PCI_Dask.dll",  CallingConvention = CallingConvention.Cdecl)]
    public static extern short LC_DI_ReadPort(ushort  CardNumber, ushort  Port, out UInt32  Value);
    [DllImport("LC_PCI_Dask.dll",  CallingConvention = CallingConvention.Cdecl)]
    public static extern short LC_DI_ReadLine(ushort  CardNumber, ushort  Port,ushort Line,out ushort State);
  
    [DllImport("LC_PCI_Dask.dll",  CallingConvention = CallingConvention.Cdecl)]
    public static extern short LC_DO_WritePort(ushort  CardNumber, ushort  Port, UInt32  Value);
    /// <summary>
    /// WriteLine passes one line's value as a ushort, whereas WritePort sets the whole port from a
    /// single UInt32.
    /// </summary>
    [DllImport("LC_PCI_Dask.dll",  CallingConvention = CallingConvention.Cdecl)]
    public static extern short LC_DO_WriteLine(ushort  CardNumber, ushort  Port,ushort Line,ushort Value);
    /// <summary>
    /// The DO read functions use the same out parameter shapes as the DI reads.
    /// </summary>
    [DllImport("LC_PCI_Dask.dll",  CallingConvention = CallingConvention.Cdecl)]
    public static extern short LC_DO_ReadPort(ushort  CardNumber, ushort  Port, out UInt32  Value);
    [DllImport("LC_PCI_Dask.dll",  CallingConvention = CallingConvention.Cdecl)]
    public static extern short LC_DO_ReadLine(ushort  CardNumber,ushort  Port, ushort Line, out  ushort Value);

}
