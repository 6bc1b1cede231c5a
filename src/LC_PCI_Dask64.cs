/*
 * Declares P/Invoke entry points into the native LC_PCI_Dask64 library, with no managed logic in
 * between. Each method forwards its card number, port and line arguments straight to the native
 * export and returns the native Int16 result unchanged.
 */
using System;
using System.Runtime.InteropServices;

public class LC_PCI_Dask64
{
    public const ushort PCI_IO16 = 6;
    public const ushort PCI_IO32 = 16;

    /// <summary>
    /// Every import names the Cdecl calling convention explicitly.
    /// </summary>
    [DllImport("LC_PCI_Dask64.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int16 LC_Get_FwAndDllVer(UInt16 CardNumber, out Int32 FwValue, out Int32 DllValue);
    [DllImport("LC_PCI_Dask64.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int16 LC_Register_Card(UInt16 CardType, UInt16 CardNum);
    [DllImport("LC_PCI_Dask64.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int16 LC_Release_Card(UInt16 CardNumber);
    [DllImport("LC_PCI_Dask64.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int16 LC_DI_ReadPort(UInt16 CardNumber, UInt16 Port, out UInt32 Value);
    [DllImport("LC_PCI_Dask64.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int16 LC_DI_ReadLine(UInt16 CardNumber, UInt16 Port, UInt16 Line, out UInt16 State);
    [DllImport("LC_PCI_Dask64.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int16 LC_DO_WritePort(UInt16 CardNumber, UInt16 Port, UInt32 Value);
    [DllImport("LC_PCI_Dask64.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int16 LC_DO_WriteLine(UInt16 CardNumber, UInt16 Port, UInt16 Line, UInt16 Value);
    [DllImport("LC_PCI_Dask64.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int16 LC_DO_ReadPort(UInt16 CardNumber, ushort Port, out UInt32 Value);
    [DllImport("LC_PCI_Dask64.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int16 LC_DO_ReadLine(UInt16 CardNumber, UInt16 Port, UInt16 Line, out UInt16 Value);
}
