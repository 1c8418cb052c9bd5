/*
 * Tags for Java value types, numbered 0 to 11; Empty = 0 is also the default.
 */
namespace PkgInstaller.Android
{
    using System;

    public enum JavaTypes
    {
        Empty = 0,
        String = 1,
        Int = 2,
        Boolean = 3,
        DateTime = 4,
        Binary = 5,
        Float = 6,
        Long = 7,
        Char = 8,
        Double = 9,
        Byte = 10,
        Short = 11,
    }
}
