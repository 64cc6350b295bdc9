// Stand-in for Volo.Abp.EntityFrameworkCore, which NuGet does not serve here: ConfigureByConvention.
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.EntityFrameworkCore.Modeling;

public static class AbpEntityTypeBuilderExtensions
{
    /// <summary>
    /// Maps what the entity base carries: an aggregate root's Id is its key.
    /// </summary>
    public static void ConfigureByConvention(this EntityTypeBuilder b)
    {
        for (var type = b.Metadata.ClrType; type != null; type = type.BaseType)
        {
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(AggregateRoot<>))
            {
                b.HasKey(nameof(AggregateRoot<Guid>.Id));
                return;
            }
        }
    }
}
