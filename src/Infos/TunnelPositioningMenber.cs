using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

/// <summary>
/// A crew member of the tunnel positioning system, stored in its own table.
/// </summary>
public class TunnelPositioningMenber : AggregateRoot<Guid>
{
}
