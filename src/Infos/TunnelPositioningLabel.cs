using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

/// <summary>
/// A location tag of the tunnel positioning system, stored in its own table.
/// </summary>
public class TunnelPositioningLabel : AggregateRoot<Guid>
{
}
