using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

/// <summary>
/// A daily progress record of the tunnel positioning system, stored in its own table.
/// </summary>
public class TunnelPositioningDailyProgress : AggregateRoot<Guid>
{
}
