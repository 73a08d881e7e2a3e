// Stand-in for the Volo.Abp.ObjectExtending package (not served here): the members this project calls.
using System.Collections.Concurrent;
using Volo.Abp.Data;

namespace Volo.Abp.ObjectExtending;

/// <summary>Keeps the extra properties registered per entity type.</summary>
public class ObjectExtensionManager
{
    public static ObjectExtensionManager Instance { get; } = new();

    internal ConcurrentDictionary<Type, ConcurrentDictionary<string, Type>> EfCoreProperties { get; } = new();

    /// <summary>The registered columns of the type and of its base types.</summary>
    internal IEnumerable<KeyValuePair<string, Type>> GetEfCoreProperties(Type entityType) =>
        EfCoreProperties.Where(p => p.Key.IsAssignableFrom(entityType)).SelectMany(p => p.Value);
}

public static class EfCoreObjectExtensionManagerExtensions
{
    /// <summary>
    /// Registers an extra property of TEntity that ConfigureByConvention maps to a column of its own.
    /// </summary>
    public static ObjectExtensionManager MapEfCoreProperty<TEntity, TProperty>(
        this ObjectExtensionManager objectExtensionManager, string propertyName)
        where TEntity : IHasExtraProperties
    {
        objectExtensionManager.EfCoreProperties.GetOrAdd(typeof(TEntity), _ => new())[propertyName] = typeof(TProperty);
        return objectExtensionManager;
    }
}
