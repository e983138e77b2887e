// Stand-in for ABP's Volo.Abp.Data, not served here.
namespace Volo.Abp.Data;

public class ConnectionStringNameAttribute(string name) : Attribute
{
    public string Name { get; } = name;
}
