using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace gardenor.lims.adminpanel.Announcement
{
    public class AnnouncementEntity : FullAuditedAggregateRoot<Guid>
    {
    }
}

namespace gardenor.lims.adminpanel.Currency
{
    public class CurrencyEntity : FullAuditedAggregateRoot<Guid>
    {
        public string Name { get; set; } = null!;
    }
}

namespace gardenor.lims.adminpanel.IdentityType
{
    public class IdentityTypeEntity : FullAuditedAggregateRoot<Guid>
    {
        public string Name { get; set; } = null!;
    }
}

namespace gardenor.lims.adminpanel.Nationality
{
    public class NationalityEntity : FullAuditedAggregateRoot<Guid>
    {
        public string Name { get; set; } = null!;
    }
}

namespace gardenor.lims.adminpanel.PatientLocation
{
    public class PatientLocationEntity : FullAuditedAggregateRoot<Guid>
    {
        public string Name { get; set; } = null!;
    }
}

namespace gardenor.lims.adminpanel.Phlebotomist
{
    public class PhlebotomistEntity : FullAuditedAggregateRoot<Guid>
    {
        public string Name { get; set; } = null!;
    }
}

namespace gardenor.lims.adminpanel.ProviderCategory
{
    public class ProviderCategoryEntity : FullAuditedAggregateRoot<Guid>
    {
        public string Name { get; set; } = null!;
    }
}

namespace gardenor.lims.adminpanel.RefundReason
{
    public class RefundReasonEntity : FullAuditedAggregateRoot<Guid>
    {
        public string Text { get; set; } = null!;
    }
}

namespace gardenor.lims.adminpanel.Specialty
{
    public class SpecialtyEntity : FullAuditedAggregateRoot<Guid>
    {
        public string Name { get; set; } = null!;
    }
}

namespace gardenor.lims.adminpanel.Tag
{
    public class TagEntity : FullAuditedAggregateRoot<Guid>
    {
        public string Name { get; set; } = null!;
    }
}

namespace gardenor.lims.adminpanel.Title
{
    public class TitleEntity : FullAuditedAggregateRoot<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; set; }
        public string Code { get; set; } = null!;
        public string Name { get; set; } = null!;
    }
}
