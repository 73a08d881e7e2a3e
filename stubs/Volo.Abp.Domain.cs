// Stand-in for the Volo.Abp.Ddd.Domain and Volo.Abp.MultiTenancy packages (not served here): the
// entity and aggregate bases, the repository interfaces and IMultiTenant.
using Volo.Abp.Data;

namespace Volo.Abp.Domain.Entities
{
    public interface IEntity
    {
    }

    public interface IEntity<TKey> : IEntity
    {
        TKey Id { get; }
    }

    public abstract class Entity : IEntity
    {
    }

    public abstract class Entity<TKey> : Entity, IEntity<TKey>
    {
        /// <summary>
        /// Id has a public setter in this stub; in ABP the setter is protected.
        /// </summary>
        public virtual TKey Id { get; set; } = default!;
    }

    public interface IHasConcurrencyStamp
    {
        string? ConcurrencyStamp { get; set; }
    }

    public abstract class AggregateRoot<TKey> : Entity<TKey>, IHasExtraProperties, IHasConcurrencyStamp
    {
        public virtual ExtraPropertyDictionary ExtraProperties { get; protected set; } = new();

        public virtual string? ConcurrencyStamp { get; set; } = Guid.NewGuid().ToString("N");
    }
}

namespace Volo.Abp.Domain.Entities.Auditing
{
    /// <summary>Aggregate root with creation, modification and soft-delete audit members.</summary>
    public abstract class FullAuditedAggregateRoot<TKey> : AggregateRoot<TKey>, ISoftDelete
    {
        public virtual DateTime CreationTime { get; set; }
        public virtual Guid? CreatorId { get; set; }
        public virtual DateTime? LastModificationTime { get; set; }
        public virtual Guid? LastModifierId { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual Guid? DeleterId { get; set; }
        public virtual DateTime? DeletionTime { get; set; }
    }
}

namespace Volo.Abp.Domain.Repositories
{
    using Volo.Abp.Domain.Entities;

    public interface IRepository
    {
    }

    /// <summary>
    /// Empty in this stub; ABP's IRepository&lt;TEntity&gt; brings the query, insert, update and
    /// delete methods.
    /// </summary>
    public interface IRepository<TEntity> : IRepository where TEntity : class, IEntity
    {
    }

    public interface IRepository<TEntity, TKey> : IRepository<TEntity> where TEntity : class, IEntity<TKey>
    {
    }
}

namespace Volo.Abp.MultiTenancy
{
    public interface IMultiTenant
    {
        Guid? TenantId { get; }
    }
}
