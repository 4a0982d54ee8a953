/*
 * Declares types whose only code is a static constructor or a static field. DataBlocks holds two
 * static fields and five private explicit-layout structs that have a fixed byte size and no
 * fields. StaticInitializer has just a static constructor, and eighteen sealed classes each expose
 * one public static Instance field of their own type. Every static constructor here makes the same
 * call on b, so that call runs once per type when that type is first touched.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

internal class DataBlocks
{
    /// <summary>
    /// Neither field has an initializer, so they start as IntPtr.Zero and the zero value of
    /// ListChangedType.
    /// </summary>
    internal static IntPtr pointerField;
    internal static ListChangedType listChangeField;

    static DataBlocks()
    {
        b.y8RNa1WwwhTtRuMF9C.IFmYPm14h();
    }

    /// <summary>
    /// With explicit layout and no fields, the declared Size alone sets the struct to 32 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 32)]
    private struct Block32
    {
        static Block32()
        {
            b.y8RNa1WwwhTtRuMF9C.IFmYPm14h();
        }
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 16)]
    private struct Block16
    {
        static Block16()
        {
            b.y8RNa1WwwhTtRuMF9C.IFmYPm14h();
        }
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 64)]
    private struct Block64
    {
        static Block64()
        {
            b.y8RNa1WwwhTtRuMF9C.IFmYPm14h();
        }
    }

    /// <summary>
    /// Pack = 1 keeps sizes such as 18 and 15 from being padded out to a larger alignment.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 18)]
    private struct Block18
    {
        static Block18()
        {
            b.y8RNa1WwwhTtRuMF9C.IFmYPm14h();
        }
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 15)]
    private struct Block15
    {
        static Block15()
        {
            b.y8RNa1WwwhTtRuMF9C.IFmYPm14h();
        }
    }
}

internal sealed class StaticInitializer
{
    static StaticInitializer()
    {
        b.y8RNa1WwwhTtRuMF9C.IFmYPm14h();
    }
}

internal sealed class Singleton01
{
    /// <summary>
    /// Instance has no initializer and the class declares no member that assigns it, so it reads
    /// null until code elsewhere sets it.
    /// </summary>
    public static Singleton01 Instance;
}

internal sealed class Singleton02
{
    public static Singleton02 Instance;
}

internal sealed class Singleton03
{
    public static Singleton03 Instance;
}

internal sealed class Singleton04
{
    public static Singleton04 Instance;
}

internal sealed class Singleton05
{
    public static Singleton05 Instance;
}

internal sealed class Singleton06
{
    public static Singleton06 Instance;
}

internal sealed class Singleton07
{
    public static Singleton07 Instance;
}

internal sealed class Singleton08
{
    public static Singleton08 Instance;
}

internal sealed class Singleton09
{
    public static Singleton09 Instance;
}

internal sealed class Singleton10
{
    public static Singleton10 Instance;
}

internal sealed class Singleton11
{
    public static Singleton11 Instance;
}

internal sealed class Singleton12
{
    public static Singleton12 Instance;
}

internal sealed class Singleton13
{
    public static Singleton13 Instance;
}

internal sealed class Singleton14
{
    public static Singleton14 Instance;
}

internal sealed class Singleton15
{
    public static Singleton15 Instance;
}

internal sealed class Singleton16
{
    public static Singleton16 Instance;
}

internal sealed class Singleton17
{
    public static Singleton17 Instance;
}

internal sealed class Singleton18
{
    public static Singleton18 Instance;
}
