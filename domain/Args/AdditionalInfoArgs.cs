/*
 * Declares the one args type that the branch, doctor and insurance provider repositories each take
 * beside an entity id in their additional info updates. Every member is a nullable string, so a
 * caller fills only the fields its record uses and the rest stay null.
 */
namespace gardenor.lims.adminpanel.Args.AdditionalInfo;

/// <summary>
/// The values of an additional info update: Key and Value for a keyed entry, the other members for
/// the doctor, lab user and patient value objects.
/// </summary>
public class UpdateAdditionalInfoValueObjectArgs
{
    public string? Key { get; set; }
    public string? Value { get; set; }

    /// <summary>
    /// These 22 members match DoctorAdditionalInfoValueObject's properties name for name and type,
    /// all nullable strings.
    /// </summary>
    public string? CreatedfromHCP { get; set; }
    public string? Ecsstatus { get; set; }
    public string? Ecstransferdate { get; set; }
    public string? Empolderlocation { get; set; }
    public string? Empolderupdatedate { get; set; }
    public string? Empusername { get; set; }
    public string? EMPLastUpdateDateTime { get; set; }
    public string? Empreference { get; set; }
    public string? Isorganization { get; set; }
    public string? ISREG { get; set; }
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
    public string? Customtitle { get; set; }
    public string? PracticeOrdertype { get; set; }

    /// <summary>
    /// None of these four members exists on the doctor value object.
    /// </summary>
    public string? UrinDrug { get; set; }
    public string? FingerPrint { get; set; }
    public string? Document { get; set; }
    public string? Signature { get; set; }
}
