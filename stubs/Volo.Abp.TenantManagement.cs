// Stand-in for the Volo.Abp.TenantManagement.Domain and .EntityFrameworkCore packages (not served
// here): the tenant entity types this project's context holds, in their plainest form.
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Entities;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore.Modeling;
using Volo.Abp.Modularity;
using Volo.Abp.TenantManagement;

namespace Volo.Abp.TenantManagement
{
    public class Tenant : AggregateRoot<Guid>
    {
    }

    /// <summary>A named connection string of a tenant; the tenant id and the name form its key.</summary>
    public class TenantConnectionString : Entity
    {
        public virtual Guid TenantId { get; set; }

        public virtual string Name { get; set; } = null!;
    }
}

namespace Volo.Abp.TenantManagement.EntityFrameworkCore
{
    public interface ITenantManagementDbContext : IEfCoreDbContext
    {
        DbSet<Tenant> Tenants { get; }
        DbSet<TenantConnectionString> TenantConnectionStrings { get; }
    }

    public static class TenantManagementDbContextModelBuilderExtensions
    {
        public static void ConfigureTenantManagement(this ModelBuilder builder)
        {
            builder.Entity<Tenant>(b => { b.ToTable("AbpTenants"); b.ConfigureByConvention(); });
            builder.Entity<TenantConnectionString>(b =>
            {
                b.ToTable("AbpTenantConnectionStrings");
                b.HasKey(x => new { x.TenantId, x.Name });
            });
        }
    }

    [DependsOn(typeof(AbpEntityFrameworkCoreModule))]
    public class AbpTenantManagementEntityFrameworkCoreModule : AbpModule
    {
    }
}
