// Stand-in for the Volo.Abp.EntityFrameworkCore and Volo.Abp.EntityFrameworkCore.PostgreSql
// packages (not served here): the context base, its registration and options, the Npgsql provider
// choice, the conventional mapping and the event outbox and inbox records.
using System.Linq.Expressions;
using System.Reflection;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Options;
using Npgsql.EntityFrameworkCore.PostgreSQL.Infrastructure;
using Volo.Abp;
using Volo.Abp.Data;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore.Modeling;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectExtending;

namespace Volo.Abp.EntityFrameworkCore
{
    public interface IEfCoreDbContext
    {
    }

    /// <summary>
    /// Applies the conventional mapping to every entity type of the model and filters out
    /// soft-deleted rows.
    /// </summary>
    public abstract class AbpDbContext<TDbContext> : DbContext, IEfCoreDbContext
        where TDbContext : DbContext
    {
        protected AbpDbContext(DbContextOptions<TDbContext> options)
            : base(options)
        {
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);

            foreach (var entityType in modelBuilder.Model.GetEntityTypes()
                         .Where(t => !t.IsOwned() && !t.HasSharedClrType && t.BaseType == null).ToList())
            {
                var builder = modelBuilder.Entity(entityType.ClrType);
                builder.ConfigureByConvention();

                // Only soft delete is filtered, and by a fixed expression; ABP also filters
                // IMultiTenant rows by the current tenant and lets IDataFilter switch either
                // filter off.
                if (typeof(ISoftDelete).IsAssignableFrom(entityType.ClrType))
                {
                    var e = Expression.Parameter(entityType.ClrType, "e");
                    builder.HasQueryFilter(Expression.Lambda(
                        Expression.Not(Expression.Property(e, nameof(ISoftDelete.IsDeleted))), e));
                }
            }

            modelBuilder.Ignore<ExtraPropertyDictionary>();
        }
    }

    public interface IDbContextProvider<TDbContext>
        where TDbContext : IEfCoreDbContext
    {
        Task<TDbContext> GetDbContextAsync();
    }

    /// <summary>Hands out the context of the current scope, so repositories of one scope share it.</summary>
    public class DbContextProvider<TDbContext>(TDbContext dbContext) : IDbContextProvider<TDbContext>
        where TDbContext : IEfCoreDbContext
    {
        /// <summary>
        /// Returns the scope's context without any unit of work; ABP's provider takes the context
        /// from the current unit of work.
        /// </summary>
        public Task<TDbContext> GetDbContextAsync() => Task.FromResult(dbContext);
    }

    public class AbpDbContextConfigurationContext(string? connectionString, DbContextOptionsBuilder dbContextOptions)
    {
        public string? ConnectionString { get; } = connectionString;

        public DbContextOptionsBuilder DbContextOptions { get; } = dbContextOptions;
    }

    public class AbpDbContextConfigurationContext<TDbContext>(string? connectionString,
        DbContextOptionsBuilder<TDbContext> dbContextOptions)
        : AbpDbContextConfigurationContext(connectionString, dbContextOptions)
        where TDbContext : DbContext;

    /// <summary>How contexts are configured: one action for a given context type, else the default.</summary>
    public class AbpDbContextOptions
    {
        internal Action<AbpDbContextConfigurationContext>? DefaultConfigureAction { get; private set; }

        internal Dictionary<Type, Action<AbpDbContextConfigurationContext>> ConfigureActions { get; } = new();

        public void Configure(Action<AbpDbContextConfigurationContext> action)
        {
            DefaultConfigureAction = action;
        }

        public void Configure<TDbContext>(Action<AbpDbContextConfigurationContext<TDbContext>> action)
            where TDbContext : DbContext
        {
            ConfigureActions[typeof(TDbContext)] = context => action((AbpDbContextConfigurationContext<TDbContext>)context);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ReplaceDbContextAttribute(params Type[] replacedDbContextTypes) : Attribute
    {
        public Type[] ReplacedDbContextTypes { get; } = replacedDbContextTypes;
    }

    public interface IAbpDbContextRegistrationOptionsBuilder
    {
        IAbpDbContextRegistrationOptionsBuilder AddDefaultRepositories(bool includeAllEntities = false);
    }

    internal class AbpDbContextRegistrationOptions : IAbpDbContextRegistrationOptionsBuilder
    {
        public bool RegisterDefaultRepositories { get; private set; }

        /// <summary>
        /// The only caller asks for every entity (includeAllEntities: true), which is what the
        /// registration does.
        /// </summary>
        public IAbpDbContextRegistrationOptionsBuilder AddDefaultRepositories(bool includeAllEntities = false)
        {
            // includeAllEntities is ignored; in ABP, false limits the default repositories to
            // aggregate roots.
            RegisterDefaultRepositories = true;
            return this;
        }
    }

    /// <summary>
    /// Empty here, while ABP's module registers the EF Core services itself; in this stub
    /// AddAbpDbContext does all the registering.
    /// </summary>
    public class AbpEntityFrameworkCoreModule : AbpModule
    {
    }
}

namespace Volo.Abp.EntityFrameworkCore.PostgreSql
{
    [DependsOn(typeof(AbpEntityFrameworkCoreModule))]
    public class AbpEntityFrameworkCorePostgreSqlModule : AbpModule
    {
    }
}

namespace Volo.Abp.EntityFrameworkCore
{
    public static class AbpDbContextOptionsNpgsqlExtensions
    {
        /// <summary>Makes Npgsql the provider of every context without an action of its own.</summary>
        public static void UseNpgsql(this AbpDbContextOptions options,
            Action<NpgsqlDbContextOptionsBuilder>? npgsqlOptionsAction = null)
        {
            options.Configure(context => context.UseNpgsql(npgsqlOptionsAction));
        }

        public static DbContextOptionsBuilder UseNpgsql(this AbpDbContextConfigurationContext context,
            Action<NpgsqlDbContextOptionsBuilder>? npgsqlOptionsAction = null)
        {
            return context.DbContextOptions.UseNpgsql(context.ConnectionString, npgsqlOptionsAction);
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpEfCoreServiceCollectionExtensions
    {
        /// <summary>
        /// Registers the context as scoped, built from AbpDbContextOptions with the connection string
        /// its [ConnectionStringName] names, the interfaces it replaces, its context provider and, if
        /// asked, the default repositories of its entities.
        /// </summary>
        public static IServiceCollection AddAbpDbContext<TDbContext>(this IServiceCollection services,
            Action<IAbpDbContextRegistrationOptionsBuilder>? optionsBuilder = null)
            where TDbContext : AbpDbContext<TDbContext>
        {
            var registration = new AbpDbContextRegistrationOptions();
            optionsBuilder?.Invoke(registration);

            services.AddOptions<AbpDbContextOptions>();
            services.TryAddTransient(CreateDbContextOptions<TDbContext>);
            services.TryAddScoped<TDbContext>();
            services.TryAddScoped<IDbContextProvider<TDbContext>, DbContextProvider<TDbContext>>();

            foreach (var attribute in typeof(TDbContext).GetCustomAttributes<ReplaceDbContextAttribute>())
            {
                foreach (var replaced in attribute.ReplacedDbContextTypes)
                {
                    services.Replace(ServiceDescriptor.Scoped(replaced, sp => sp.GetRequiredService<TDbContext>()));
                }
            }

            if (registration.RegisterDefaultRepositories)
            {
                AddDefaultRepositories<TDbContext>(services);
            }

            return services;
        }

        private static DbContextOptions<TDbContext> CreateDbContextOptions<TDbContext>(IServiceProvider serviceProvider)
            where TDbContext : AbpDbContext<TDbContext>
        {
            var options = serviceProvider.GetRequiredService<IOptions<AbpDbContextOptions>>().Value;
            // The connection string comes straight from IConfiguration; ABP resolves it through
            // IConnectionStringResolver, which can give each tenant its own.
            var connectionStringName = typeof(TDbContext).GetCustomAttribute<ConnectionStringNameAttribute>()?.Name ?? "Default";
            var connectionString = serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString(connectionStringName);

            var builder = new DbContextOptionsBuilder<TDbContext>();
            var context = new AbpDbContextConfigurationContext<TDbContext>(connectionString, builder);
            var action = options.ConfigureActions.GetValueOrDefault(typeof(TDbContext)) ?? options.DefaultConfigureAction
                ?? throw new AbpException($"No provider is configured for {typeof(TDbContext).Name}.");
            action(context);

            return builder.Options;
        }

        private static void AddDefaultRepositories<TDbContext>(IServiceCollection services)
            where TDbContext : AbpDbContext<TDbContext>
        {
            var entityTypes = typeof(TDbContext).GetProperties()
                .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>))
                .Select(p => p.PropertyType.GenericTypeArguments[0]);

            foreach (var entityType in entityTypes)
            {
                var keyType = entityType.GetInterfaces()
                    .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEntity<>))
                    ?.GenericTypeArguments[0];
                // Entities without an IEntity<TKey> key get no repository here; ABP still
                // registers IRepository<TEntity> for them.
                if (keyType == null)
                {
                    continue;
                }

                var implementation = typeof(EfCoreRepository<,,>).MakeGenericType(typeof(TDbContext), entityType, keyType);
                services.TryAddTransient(typeof(IRepository<>).MakeGenericType(entityType), implementation);
                services.TryAddTransient(typeof(IRepository<,>).MakeGenericType(entityType, keyType), implementation);
            }
        }
    }
}

namespace Volo.Abp.EntityFrameworkCore.Modeling
{
    public static class AbpEntityTypeBuilderExtensions
    {
        private static readonly ValueComparer<ExtraPropertyDictionary> ExtraPropertiesComparer = new(
            (a, b) => JsonSerializer.Serialize(a, (JsonSerializerOptions?)null) == JsonSerializer.Serialize(b, (JsonSerializerOptions?)null),
            d => JsonSerializer.Serialize(d, (JsonSerializerOptions?)null).GetHashCode(),
            d => JsonSerializer.Deserialize<ExtraPropertyDictionary>(JsonSerializer.Serialize(d, (JsonSerializerOptions?)null), (JsonSerializerOptions?)null)!);

        /// <summary>
        /// Maps the members every ABP entity shares: extra properties as JSON text, the concurrency
        /// stamp, the soft-delete flag (default false) and the extra columns registered through
        /// MapEfCoreProperty. Owned types are left alone.
        /// </summary>
        public static void ConfigureByConvention(this EntityTypeBuilder b)
        {
            // Audit columns, TenantId and the other ABP base properties get only EF Core's own
            // mapping here; ABP's ConfigureByConvention configures them too.
            var type = b.Metadata.ClrType;
            if (b.Metadata.IsOwned())
            {
                return;
            }

            if (typeof(IHasExtraProperties).IsAssignableFrom(type))
            {
                b.Property<ExtraPropertyDictionary>(nameof(IHasExtraProperties.ExtraProperties))
                    .HasColumnName(nameof(IHasExtraProperties.ExtraProperties))
                    .IsRequired(false)
                    .HasConversion(
                        d => JsonSerializer.Serialize(d, (JsonSerializerOptions?)null),
                        s => JsonSerializer.Deserialize<ExtraPropertyDictionary>(s, (JsonSerializerOptions?)null) ?? new ExtraPropertyDictionary(),
                        ExtraPropertiesComparer);
            }

            if (typeof(IHasConcurrencyStamp).IsAssignableFrom(type))
            {
                b.Property<string>(nameof(IHasConcurrencyStamp.ConcurrencyStamp))
                    .IsConcurrencyToken()
                    .HasMaxLength(40)
                    .HasColumnName(nameof(IHasConcurrencyStamp.ConcurrencyStamp));
            }

            if (typeof(ISoftDelete).IsAssignableFrom(type))
            {
                b.Property<bool>(nameof(ISoftDelete.IsDeleted))
                    .IsRequired()
                    .HasDefaultValue(false)
                    .HasColumnName(nameof(ISoftDelete.IsDeleted));
            }

            foreach (var property in ObjectExtensionManager.Instance.GetEfCoreProperties(type))
            {
                b.Property(property.Value, property.Key);
            }
        }
    }
}

namespace Volo.Abp.EntityFrameworkCore.DistributedEvents
{
    public class OutgoingEventRecord
    {
        /// <summary>
        /// Only the Id is kept; ABP's record also holds the event name, its data and its creation
        /// time.
        /// </summary>
        public Guid Id { get; set; }
    }

    public class IncomingEventRecord
    {
        public Guid Id { get; set; }
    }

    public interface IHasEventOutbox : IEfCoreDbContext
    {
        DbSet<OutgoingEventRecord> OutgoingEvents { get; set; }
    }

    public interface IHasEventInbox : IEfCoreDbContext
    {
        DbSet<IncomingEventRecord> IncomingEvents { get; set; }
    }

    public static class EventOutboxInboxModelBuilderExtensions
    {
        public static void ConfigureEventOutbox(this ModelBuilder builder)
        {
            builder.Entity<OutgoingEventRecord>(b => b.ToTable("AbpEventOutbox"));
        }

        public static void ConfigureEventInbox(this ModelBuilder builder)
        {
            builder.Entity<IncomingEventRecord>(b => b.ToTable("AbpEventInbox"));
        }
    }
}

// Namespaces the migrations import without using anything from them.
namespace Volo.Abp.EntityFrameworkCore.Migrations
{
    internal static class NamespaceMarker
    {
    }
}

namespace Volo.Abp.EntityFrameworkCore.Metadata
{
    internal static class NamespaceMarker
    {
    }
}
