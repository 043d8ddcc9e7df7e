/*
 * Holds fixed 16-bit vendor identifiers and default icon file names as static members, while the
 * private constructor keeps the class from being instantiated.
 */
using System;

using CatalogDatabase;

namespace QuanoDor
{
    public sealed class ProjectConstants
    {
        internal const UInt16 IOLinkVendorID = 0xFFFC;
        internal const UInt16 HARTVendorID = 0xFFFD;

        private ProjectConstants()
        {
        }

        internal static string IconForUnregisteredDevice = @"unknown.ico";
        internal static string IconForDevicewoIconDefined = @"1756Module.ico";
        internal static string IconForSafetyDevicewoIconDefined = @"SafetyModule.ico";
    }
}
