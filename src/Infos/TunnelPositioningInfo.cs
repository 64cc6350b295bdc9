using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

/// <summary>
/// Site information of the tunnel positioning system, stored in its own table.
/// </summary>
public class TunnelPositioningInfo : AggregateRoot<Guid>
{
}
