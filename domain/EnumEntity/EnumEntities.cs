/*
 * Defines seventeen lookup classes of one shape: an int key from ABP's Entity<int> and a required
 * Name. Unlike the aggregates, none is audited or multi-tenant, and none refers to the rows that
 * use its value.
 */
using Volo.Abp.Domain.Entities;

namespace gardenor.lims.adminpanel.EnumEntity;

// Lookup rows of the enums: the enum value is the key, with its display name.

public class ObligatorinessEnumEntity : Entity<int>
{
    /// <summary>
    /// ObligatorinessEnum has a byte underlying type, so comparing it with this int key takes a
    /// cast.
    /// </summary>
    public string Name { get; set; } = null!;
}

/// <summary>
/// ServiceTypeEnum has the default int underlying type, which matches this key directly.
/// </summary>
public class ServiceTypeEnumEntity : Entity<int>
{
    public string Name { get; set; } = null!;
}

public class OrganizationTypeEnumEntity : Entity<int>
{
    public string Name { get; set; } = null!;
}

public class InsuranceStatusEnumEntity : Entity<int>
{
    public string Name { get; set; } = null!;
}

public class MainPriceListLogActionEnumEntity : Entity<int>
{
    public string Name { get; set; } = null!;
}

public class PriorityEnumEntity : Entity<int>
{
    public string Name { get; set; } = null!;
}

public class PaymentTypeEnumEntity : Entity<int>
{
    public string Name { get; set; } = null!;
}

public class BloodGroupEnumEntity : Entity<int>
{
    public string Name { get; set; } = null!;
}

public class GenderEnumEntity : Entity<int>
{
    public string Name { get; set; } = null!;
}

public class FinancialDisclosureTypeEnumEntity : Entity<int>
{
    public string Name { get; set; } = null!;
}

public class CoveragePlanLogActionEnumEntity : Entity<int>
{
    public string Name { get; set; } = null!;
}

public class CoveragePlanMainPriceListTypeEnumEntity : Entity<int>
{
    public string Name { get; set; } = null!;
}

public class LogTypeEnumEntity : Entity<int>
{
    public string Name { get; set; } = null!;
}

public class InsuranceProviderLogActionEnumEntity : Entity<int>
{
    public string Name { get; set; } = null!;
}

public class PatientClassEnumEntity : Entity<int>
{
    public string Name { get; set; } = null!;
}

public class DocumentTypeEnumEntity : Entity<int>
{
    public string Name { get; set; } = null!;
}

public class DateFormatEnumEntity : Entity<int>
{
    public string Name { get; set; } = null!;
}
