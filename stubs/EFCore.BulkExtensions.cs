// Stand-in for the EFCore.BulkExtensions package (not served here): the bulk calls this project
// makes, done through EF Core by primary key. Inserts go through a second context of the caller's
// type on the caller's connection and transaction, and updates and deletes run as ExecuteUpdate and
// ExecuteDelete, so entities tracked by the caller are neither changed nor saved; no auditing,
// concurrency check or soft delete applies.
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage;

namespace EFCore.BulkExtensions;

public static class DbContextBulkExtensions
{
    /// <summary>Inserts every given row.</summary>
    public static async Task BulkInsertAsync<T>(this DbContext context, IEnumerable<T> entities,
        CancellationToken cancellationToken = default) where T : class
    {
        await using var writer = await CreateWriterAsync(context, cancellationToken);
        writer.AddRange(entities);
        await writer.SaveChangesAsync(cancellationToken);
    }

    /// <summary>Overwrites every mapped column of the rows whose key is given; unknown keys are ignored.</summary>
    public static async Task BulkUpdateAsync<T>(this DbContext context, IEnumerable<T> entities,
        CancellationToken cancellationToken = default) where T : class
    {
        var entityType = context.Model.FindEntityType(typeof(T))!;
        foreach (var entity in entities)
        {
            var row = Expression.Parameter(typeof(T), "row");
            var setters = new List<(LambdaExpression, LambdaExpression)>();
            UpdateSetters.AddColumnsOf(entityType, entity, row, row, setters);
            await ByKeys(context, [entity]).ExecuteUpdateAsync(UpdateSetters.Build<T>(setters), cancellationToken);
        }
    }

    /// <summary>Updates the rows whose key exists and inserts the others.</summary>
    public static async Task BulkInsertOrUpdateAsync<T>(this DbContext context, IEnumerable<T> entities,
        CancellationToken cancellationToken = default) where T : class
    {
        var list = entities.ToList();
        var key = PrimaryKey<T>(context);
        var existing = (await ByKeys(context, list).Select(e => EF.Property<object>(e, key.Name)).ToListAsync(cancellationToken))
            .ToHashSet();

        await context.BulkUpdateAsync(list.Where(e => existing.Contains(KeyOf(key, e)!)), cancellationToken);
        await context.BulkInsertAsync(list.Where(e => !existing.Contains(KeyOf(key, e)!)), cancellationToken);
    }

    /// <summary>Deletes the rows with the given keys for good, soft-deletable or not.</summary>
    public static async Task BulkDeleteAsync<T>(this DbContext context, IEnumerable<T> entities,
        CancellationToken cancellationToken = default) where T : class
    {
        await ByKeys(context, entities.ToList()).ExecuteDeleteAsync(cancellationToken);
    }

    /// <summary>Fills the given objects in place from their rows; objects whose key has no row stay as they are.</summary>
    public static async Task BulkReadAsync<T>(this DbContext context, IEnumerable<T> entities,
        CancellationToken cancellationToken = default) where T : class
    {
        var list = entities.ToList();
        var entityType = context.Model.FindEntityType(typeof(T))!;
        var key = PrimaryKey<T>(context);
        var rows = await ByKeys(context, list).AsNoTracking().ToListAsync(cancellationToken);

        foreach (var target in list)
        {
            var source = rows.FirstOrDefault(r => Equals(KeyOf(key, r), KeyOf(key, target)));
            if (source == null)
            {
                continue;
            }

            var members = entityType.GetProperties().Select(p => p.PropertyInfo)
                .Concat(entityType.GetComplexProperties().Select(p => p.PropertyInfo))
                .Concat(entityType.GetNavigations().Select(n => n.PropertyInfo));
            foreach (var member in members.Where(m => m is { CanWrite: true }))
            {
                member!.SetValue(target, member.GetValue(source));
            }
        }
    }

    private static IProperty PrimaryKey<T>(DbContext context) =>
        context.Model.FindEntityType(typeof(T))!.FindPrimaryKey()!.Properties[0];

    private static object? KeyOf(IProperty key, object entity) => key.PropertyInfo!.GetValue(entity);

    /// <summary>The rows of the given entities, found by primary key, soft-deleted ones included.</summary>
    private static IQueryable<T> ByKeys<T>(DbContext context, IReadOnlyCollection<T> entities) where T : class
    {
        var key = PrimaryKey<T>(context);
        var keys = entities.Select(e => KeyOf(key, e)).ToList();
        var method = typeof(DbContextBulkExtensions).GetMethod(nameof(WhereKeyIn),
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)!;
        return (IQueryable<T>)method.MakeGenericMethod(typeof(T), key.ClrType)
            .Invoke(null, [context.Set<T>().IgnoreQueryFilters(), key.Name, keys])!;
    }

    private static IQueryable<T> WhereKeyIn<T, TKey>(IQueryable<T> query, string keyName, List<object?> keys)
    {
        var typedKeys = keys.Cast<TKey>().ToList();
        return query.Where(e => typedKeys.Contains(EF.Property<TKey>(e!, keyName)));
    }

    private static async Task<DbContext> CreateWriterAsync(DbContext context, CancellationToken cancellationToken)
    {
        var writer = (DbContext)Activator.CreateInstance(context.GetType(), context.GetService<IDbContextOptions>())!;
        writer.Database.SetDbConnection(context.Database.GetDbConnection());
        if (context.Database.CurrentTransaction is { } transaction)
        {
            await writer.Database.UseTransactionAsync(transaction.GetDbTransaction(), cancellationToken);
        }

        return writer;
    }
}
