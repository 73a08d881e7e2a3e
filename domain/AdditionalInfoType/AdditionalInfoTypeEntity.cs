using gardenor.lims.adminpanel.Enums;
using Volo.Abp.Domain.Entities.Auditing;

namespace gardenor.lims.adminpanel.AdditionalInfoType;

/// <summary>A kind of additional info, with how far each kind of record must fill it in.</summary>
public class AdditionalInfoTypeEntity : FullAuditedAggregateRoot<Guid>
{
    public string Name { get; set; } = null!;
    public ObligatorinessEnum UserObligatoriness { get; set; }
    public ObligatorinessEnum PatientObligatoriness { get; set; }
    public ObligatorinessEnum DoctorObligatoriness { get; set; }
    public ObligatorinessEnum PhlebotomistObligatoriness { get; set; }
    public ObligatorinessEnum BranchObligatoriness { get; set; }
    public ObligatorinessEnum RegistrationObligatoriness { get; set; }
}
