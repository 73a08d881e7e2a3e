// Stand-in for the Volo.Abp.Data package (not served here): the members this project calls.
namespace Volo.Abp.Data;

/// <summary>Names the connection string that AddAbpDbContext reads for a context.</summary>
[AttributeUsage(AttributeTargets.Class)]
public class ConnectionStringNameAttribute(string name) : Attribute
{
    public string Name { get; } = name;
}

/// <summary>Free-form properties of an object, stored as JSON text in one column.</summary>
public class ExtraPropertyDictionary : Dictionary<string, object?>
{
}

public interface IHasExtraProperties
{
    ExtraPropertyDictionary ExtraProperties { get; }
}
