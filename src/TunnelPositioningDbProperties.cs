namespace Zalvotia.Ics.TunnelPositioning;

/// <summary>
/// The module's tables are named DbTablePrefix plus a fixed suffix, in DbSchema; a host may set both
/// before the model is built.
/// </summary>
public static class TunnelPositioningDbProperties
{
    public static string DbTablePrefix { get; set; } = "Abp";

    public static string DbSchema { get; set; } = null;
}
