// Stand-in for the Volo.Abp.Identity.Domain and Volo.Abp.Identity.EntityFrameworkCore packages (not
// served here): the identity entity types this project's context holds, mapped to the Abp* tables
// in their plainest form, and the module it depends on.
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Entities;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore.Modeling;
using Volo.Abp.Identity;
using Volo.Abp.Modularity;

namespace Volo.Abp.Identity
{
    public static class IdentityUserConsts
    {
        public static int MaxPasswordLength { get; set; } = 128;
    }

    /// <summary>
    /// No members here; ABP's IdentityUser carries the user name, email, password hash, roles and
    /// more.
    /// </summary>
    public class IdentityUser : AggregateRoot<Guid>
    {
    }

    public class IdentityRole : AggregateRoot<Guid>
    {
    }

    public class IdentityClaimType : AggregateRoot<Guid>
    {
    }

    public class OrganizationUnit : AggregateRoot<Guid>
    {
    }

    public class IdentitySecurityLog : AggregateRoot<Guid>
    {
    }

    public class IdentityLinkUser : Entity<Guid>
    {
    }

    public class IdentityUserDelegation : Entity<Guid>
    {
    }

    public class IdentitySession : Entity<Guid>
    {
    }
}

namespace Volo.Abp.Identity.EntityFrameworkCore
{
    public interface IIdentityDbContext : IEfCoreDbContext
    {
        DbSet<IdentityUser> Users { get; }
        DbSet<IdentityRole> Roles { get; }
        DbSet<IdentityClaimType> ClaimTypes { get; }
        DbSet<OrganizationUnit> OrganizationUnits { get; }
        DbSet<IdentitySecurityLog> SecurityLogs { get; }
        DbSet<IdentityLinkUser> LinkUsers { get; }
        DbSet<IdentityUserDelegation> UserDelegations { get; }
        DbSet<IdentitySession> Sessions { get; }
    }

    public static class IdentityDbContextModelBuilderExtensions
    {
        public static void ConfigureIdentity(this ModelBuilder builder)
        {
            // Only table names and conventions are set; ABP's ConfigureIdentity also maps the
            // columns, indexes and child tables of users, roles and units.
            builder.Entity<IdentityUser>(b => { b.ToTable("AbpUsers"); b.ConfigureByConvention(); });
            builder.Entity<IdentityRole>(b => { b.ToTable("AbpRoles"); b.ConfigureByConvention(); });
            builder.Entity<IdentityClaimType>(b => { b.ToTable("AbpClaimTypes"); b.ConfigureByConvention(); });
            builder.Entity<OrganizationUnit>(b => { b.ToTable("AbpOrganizationUnits"); b.ConfigureByConvention(); });
            builder.Entity<IdentitySecurityLog>(b => { b.ToTable("AbpSecurityLogs"); b.ConfigureByConvention(); });
            builder.Entity<IdentityLinkUser>(b => b.ToTable("AbpLinkUsers"));
            builder.Entity<IdentityUserDelegation>(b => b.ToTable("AbpUserDelegations"));
            builder.Entity<IdentitySession>(b => b.ToTable("AbpSessions"));
        }
    }

    [DependsOn(typeof(AbpEntityFrameworkCoreModule))]
    public class AbpIdentityEntityFrameworkCoreModule : AbpModule
    {
    }
}
