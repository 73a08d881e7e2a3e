// Stand-in for the EF Core repository base of Volo.Abp.EntityFrameworkCore (not served here).
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Volo.Abp.EntityFrameworkCore;

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore;

/// <summary>
/// Repository over the context of the current scope. Transient, so ABP's conventions register each
/// derived repository under its own I{ClassName} interface.
/// </summary>
public class EfCoreRepository<TDbContext, TEntity, TKey>(IDbContextProvider<TDbContext> dbContextProvider)
    : IRepository<TEntity, TKey>, ITransientDependency
    where TDbContext : DbContext, IEfCoreDbContext
    where TEntity : class, IEntity<TKey>
{
    protected Task<TDbContext> GetDbContextAsync() => dbContextProvider.GetDbContextAsync();

    protected async Task<DbSet<TEntity>> GetDbSetAsync() => (await GetDbContextAsync()).Set<TEntity>();
}
