/*
 * Holds the tool's display name and a setup folder path under the machine-wide common application
 * data directory.
 */
using System;

public static class Constants
{
    public const string AssemblyVpiProduct = "Dashboard Set-up Tool";
    public static readonly string RensaTorCommonAppDataDir =
                String.Format("{0}\\Brilano_Systems_Data\\SetupTool",
                               Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
}
