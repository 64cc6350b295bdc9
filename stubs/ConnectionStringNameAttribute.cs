// Stand-in for Volo.Abp.Data, which NuGet does not serve here: the member this project uses.
namespace Volo.Abp.Data;

/// <summary>
/// Names the connection string, in the host's ConnectionStrings section, that a context uses.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
public class ConnectionStringNameAttribute(string name) : Attribute
{
    public string Name { get; } = name;
}
