using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

/// <summary>
/// A distance point of the tunnel positioning system, stored in its own table.
/// </summary>
public class TunnelPositioningDistance : AggregateRoot<Guid>
{
}
