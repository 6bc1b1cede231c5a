/*
 * Runs every theory against both LC_PCI_Dask and LC_PCI_Dask64 by reflection, so both classes need
 * the same static member and field names. Each test registers a card first and releases it at the
 * end, since a card that is still registered refuses a second registration. Out parameters come
 * back through the argument array that Invoke fills.
 */
using System;
using Xunit;

public class DaskTests
{
    public static TheoryData<Type> Classes => new() { typeof(LC_PCI_Dask), typeof(LC_PCI_Dask64) };

    /// <summary>
    /// Casts to ushort before boxing because Invoke won't convert a boxed int to a ushort
    /// parameter.
    /// </summary>
    static object U(int value) => (ushort)value;

    static short Call(Type dask, string name, params object[] args) => (short)dask.GetMethod(name).Invoke(null, args);

    static short Register(Type dask, string type, int card = 0) => Call(dask, "LC_Register_Card", dask.GetField(type).GetValue(null), U(card));

    static object Read(Type dask, string name, params object[] args)
    {
        Assert.Equal(0, Call(dask, name, args));
        // The value read sits last in args, written there by Invoke for the out parameter.
        return args[^1];
    }

    [Theory, MemberData(nameof(Classes))]
    public void RegistersAndReleasesACard(Type dask)
    {
        Assert.Equal(1, Register(dask, "PCI_IO32", 1));
        Assert.Equal(0, Call(dask, "LC_Release_Card", U(1)));
    }

    [Theory, MemberData(nameof(Classes))]
    public void ReadsVersions(Type dask)
    {
        Register(dask, "PCI_IO16");
        // Slots 1 and 2 receive the firmware and DLL versions.
        var args = new object[] { U(0), 0, 0 };
        Assert.Equal(0, Call(dask, "LC_Get_FwAndDllVer", args));
        Assert.NotEqual(0, args[1]);
        Assert.NotEqual(0, args[2]);
        Call(dask, "LC_Release_Card", U(0));
    }

    [Theory, MemberData(nameof(Classes))]
    public void ReadsBackAPortCutTo16Lines(Type dask)
    {
        Register(dask, "PCI_IO16");
        // A PCI_IO16 card keeps only the low 16 bits, so 0x12345678 reads back as 0x5678 on both
        // ports.
        Assert.Equal(0, Call(dask, "LC_DO_WritePort", U(0), U(0), 0x12345678u));
        Assert.Equal(0x5678u, Read(dask, "LC_DO_ReadPort", U(0), U(0), 0u));
        Assert.Equal(0x5678u, Read(dask, "LC_DI_ReadPort", U(0), U(0), 0u));
        Call(dask, "LC_Release_Card", U(0));
    }

    [Theory, MemberData(nameof(Classes))]
    public void ReadsBackLine31(Type dask)
    {
        Register(dask, "PCI_IO32");
        Assert.Equal(0, Call(dask, "LC_DO_WriteLine", U(0), U(0), U(31), U(1)));
        Assert.Equal(U(1), Read(dask, "LC_DO_ReadLine", U(0), U(0), U(31), U(0)));
        Assert.Equal(U(1), Read(dask, "LC_DI_ReadLine", U(0), U(0), U(31), U(0)));
        Call(dask, "LC_Release_Card", U(0));
    }

    [Theory, MemberData(nameof(Classes))]
    public void RefusesBadCalls(Type dask)
    {
        Assert.True(Call(dask, "LC_Register_Card", U(99), U(0)) < 0);
        Assert.Equal(0, Register(dask, "PCI_IO16"));
        Assert.True(Register(dask, "PCI_IO16") < 0);
        Assert.True(Call(dask, "LC_DO_WritePort", U(0), U(1), 1u) < 0);
        Assert.True(Call(dask, "LC_DO_WriteLine", U(0), U(0), U(16), U(1)) < 0);
        Assert.Equal(0u, Read(dask, "LC_DO_ReadPort", U(0), U(0), 0u));
        Assert.Equal(0, Call(dask, "LC_Release_Card", U(0)));
        // Once released, card 0 refuses writes and a second release.
        Assert.True(Call(dask, "LC_DO_WritePort", U(0), U(0), 1u) < 0);
        Assert.True(Call(dask, "LC_Release_Card", U(0)) < 0);
    }
}
