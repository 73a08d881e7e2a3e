using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.Domain.Repositories;

namespace gardenor.lims.adminpanel.LocalizationText;

/// <summary>The text of one localization key in one culture.</summary>
public class LocalizationTextEntity : FullAuditedAggregateRoot<Guid>
{
    public string CultureName { get; set; } = null!;
    public string Key { get; set; } = null!;
    public string Value { get; set; } = null!;
}

public interface ILocalizationTextRepository : IRepository<LocalizationTextEntity, Guid>
{
    Task<List<LocalizationTextEntity>> GetAllAsync();
}
