using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TunnelPositioning;

/// <summary>
/// The module's domain layer: the entities and repository interfaces in Infos.
/// </summary>
public class TunnelPositioningDomainModule : AbpModule
{
}
