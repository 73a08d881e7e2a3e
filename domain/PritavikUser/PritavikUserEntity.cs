using gardenor.lims.adminpanel.Enums;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace gardenor.lims.adminpanel.PritavikUser;

/// <summary>A lab user, linked to one identity user.</summary>
public class PritavikUserEntity : FullAuditedAggregateRoot<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }
    public Guid UserId { get; set; }
    public string? Code { get; set; }
    public string UserName { get; set; } = null!;
    public string GivenName { get; set; } = null!;
    public string Email { get; set; } = null!;
    public string PhoneNumber { get; set; } = null!;
    public string Password { get; set; } = null!;
    public PritavikUserAdditionalInfoValueObject pritavikUserAdditionalInfoValueObject { get; set; } = new();
    public ICollection<PritavikUserBranchAuthorityRoleValueObject> UserBranchRoles { get; set; } = new List<PritavikUserBranchAuthorityRoleValueObject>();
    public ICollection<PritavikUserAdditionalInfoItemValueObject> AdditionalInfo { get; set; } = new List<PritavikUserAdditionalInfoItemValueObject>();
}

/// <summary>The lab user's record from the practice system, replaced as a whole.</summary>
public class PritavikUserAdditionalInfoValueObject
{
    public string? CreatedfromHCP { get; set; }
    public string? Ecsstatus { get; set; }
    public string? Ecstransferdate { get; set; }
    public string? Empolderlocation { get; set; }
    public string? Empolderupdatedate { get; set; }
    public string? Empusername { get; set; }
    public string? EMPLastUpdateDateTime { get; set; }
    public string? Empreference { get; set; }
    public string? Isorganization { get; set; }
    public string? NHSDisplayName { get; set; }
    public string? Tcsstatus { get; set; }
    public string? Tcstransferdate { get; set; }
    public string? PracticeStupId { get; set; }
    public string? PracticeGDSlastupdateddate { get; set; }
    public string? PracticeWhenActioned { get; set; }
    public string? TransferOutStatus { get; set; }
    public string? Validationstatus { get; set; }
    public string? Webrecstatus { get; set; }
    public string? Webrectransferdate { get; set; }
}

/// <summary>The roles of a lab user in one branch.</summary>
public class PritavikUserBranchAuthorityRoleValueObject
{
    public Guid Id { get; set; }
    public Guid PritavikUserId { get; set; }
    public Guid AuthorityBranchId { get; set; }
    public string AuthorityBranchName { get; set; } = null!;
    public Guid UserId { get; set; }
    public string Roles { get; set; } = null!;
}

/// <summary>One additional info entry of a lab user.</summary>
public class PritavikUserAdditionalInfoItemValueObject
{
    public Guid Id { get; set; }
    public Guid PritavikUserId { get; set; }
    public Guid AdditionalInfoTypeId { get; set; }
    public string AdditionalInfoTypeName { get; set; } = null!;
    public string AdditionalInfoValue { get; set; } = null!;
    public ObligatorinessEnum Obligatoriness { get; set; }
}
