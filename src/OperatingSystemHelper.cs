/*
 * Maps Environment.OSVersion to a named Windows release. The platform ID picks the Windows 9x or
 * NT family, then the version numbers pick the release. Anything unmatched, including other
 * platforms, falls back to Unknown.
 */
using System;

namespace Avatar
    {
    public class OperatingSystemHelper
        {
        public enum OSEnum
            {
            Win95,
            Win98,
            Win98SE,
            WinME,
            NT351,
            NT400,
            Win2000,
            WinXP,
            Vista,
            Win7,
            Unknown
            }

        public static OSEnum GetOperatingSystem()
            {
            OperatingSystem oSVersion = System.Environment.OSVersion;
            Version version = oSVersion.Version;

            if (oSVersion.Platform == PlatformID.Win32Windows)
                {
                switch (version.Minor)
                    {
                    case 0:
                        return OSEnum.Win95;
                    case 10:
                        return (version.Build == 2222 ? OSEnum.Win98SE : OSEnum.Win98);
                    case 90:
                        return OSEnum.WinME;
                    }
                }
            else
                {
                if (oSVersion.Platform == PlatformID.Win32NT)
                    {
                    // Only major versions 3 to 6 are recognised. Within 5 and 6, any nonzero minor
                    // version maps to the later name, so 6.2 returns Win7 and major 10 returns
                    // Unknown.
                    switch (version.Major)
                        {
                        case 3:
                            return OSEnum.NT351;
                        case 4:
                            return OSEnum.NT400;
                        case 5:
                            return (version.Minor == 0 ? OSEnum.Win2000 : OSEnum.WinXP);
                        case 6:
                            return (version.Minor == 0 ? OSEnum.Vista : OSEnum.Win7);
                        }
                    }
                }
            return OSEnum.Unknown;
            }
        }
    }
