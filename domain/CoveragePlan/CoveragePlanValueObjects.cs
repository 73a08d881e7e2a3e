/*
 * Defines the value objects a coverage plan is built from. CoveragePlanReferenceValueObject is
 * marked [Owned], so EF Core stores it as part of its owner rather than as an entity of its own.
 * The nine path classes are [ComplexType] and share one shape: a list Path that starts empty, a
 * parameterless constructor that keeps it so, and a one-argument constructor that starts the path
 * with that single value.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace gardenor.lims.adminpanel.CoveragePlan;

public class CoveragePlanCurrencyValueObject
{
    public Guid CurrencyId { get; set; }
    public string? CurrencyCode { get; set; }
    public string? CurrencyName { get; set; }
}

public class CoveragePlanInsuranceProviderValueObject
{
    public Guid InsuranceProviderId { get; set; }
    public string? InsuranceProviderCode { get; set; }
    public string? InsuranceProviderName { get; set; }
}

/// <summary>The linked requirements form of a coverage plan or an insurance provider.</summary>
public class LinkedRequirementsFormValueObject
{
    /// <summary>
    /// The id is nullable, so the object can be present with no form linked.
    /// </summary>
    public Guid? LinkedRequirementsFormId { get; set; }
    public string? LinkedRequirementsFormName { get; set; }
}

public class CoveragePlanPriceListValueObject
{
    /// <summary>
    /// Unlike the form's id, this id is not nullable; an unset price list reads as Guid.Empty.
    /// </summary>
    public Guid PriceListId { get; set; }
}

/// <summary>Another coverage plan that this plan refers to (a parent or complementary plan) and its price list.</summary>
[Owned]
public class CoveragePlanReferenceValueObject
{
    /// <summary>
    /// Id of the referenced plan; its PriceList stays null when none is given.
    /// </summary>
    public Guid Id { get; set; }
    public CoveragePlanPriceListValueObject? PriceList { get; set; }
}

/// <summary>A branch a coverage plan is allowed in.</summary>
public class CoveragePlanBranchValueObject
{
    /// <summary>
    /// ICoveragePlanRepository.UpdateCoveragePlanBranchValueObject takes a branch id, code, name
    /// and a nullable active flag, matching the branch fields here.
    /// </summary>
    public Guid Id { get; set; }
    public Guid CoveragePlanId { get; set; }
    public string CoveragePlanCode { get; set; } = null!;
    public Guid BranchId { get; set; }
    public string? BranchCode { get; set; }
    public string BranchName { get; set; } = null!;
    public bool BranchActive { get; set; }
}

public class CoveragePlanLogValueObject
{
    public Guid Id { get; set; }
    public Guid CoveragePlanId { get; set; }
    public string CoveragePlanCode { get; set; } = null!;
    public string CoveragePlanName { get; set; } = null!;
    /// <summary>
    /// Action and LogType are raw bytes, not enum types.
    /// </summary>
    public byte Action { get; set; }
    public Guid CreatorId { get; set; }
    public byte LogType { get; set; }
}

/// <summary>The ids of the price lists on the path through a plan's parent plans.</summary>
[ComplexType]
public class ParentPriceListPathValueObject
{
    public List<Guid> Path { get; set; } = new();

    /// <summary>
    /// Leaves Path as the empty list from its initializer.
    /// </summary>
    public ParentPriceListPathValueObject()
    {
    }

    /// <summary>
    /// Example: new ParentPriceListPathValueObject(id).Path is a new one-element list [id],
    /// replacing the empty list the initializer made.
    /// </summary>
    public ParentPriceListPathValueObject(Guid priceListId)
    {
        Path = [priceListId];
    }
}

/// <summary>
/// The names that run beside the ids of ParentPriceListPathValueObject; nothing here keeps the two
/// lists the same length.
/// </summary>
[ComplexType]
public class ParentPriceListNameValueObject
{
    public List<string> Path { get; set; } = new();

    public ParentPriceListNameValueObject()
    {
    }

    public ParentPriceListNameValueObject(string priceListName)
    {
        Path = [priceListName];
    }
}

/// <summary>
/// The codes for the same parent path, built the same way.
/// </summary>
[ComplexType]
public class ParentPriceListCodeValueObject
{
    public List<string> Path { get; set; } = new();

    public ParentPriceListCodeValueObject()
    {
    }

    public ParentPriceListCodeValueObject(string priceListCode)
    {
        Path = [priceListCode];
    }
}

/// <summary>The ids of the price lists on the path through a plan's complementary plans.</summary>
[ComplexType]
public class CompPriceListPathValueObject
{
    /// <summary>
    /// Same shape as the parent path classes.
    /// </summary>
    public List<Guid> Path { get; set; } = new();

    public CompPriceListPathValueObject()
    {
    }

    public CompPriceListPathValueObject(Guid priceListId)
    {
        Path = [priceListId];
    }
}

[ComplexType]
public class CompPriceListNameValueObject
{
    public List<string> Path { get; set; } = new();

    public CompPriceListNameValueObject()
    {
    }

    public CompPriceListNameValueObject(string priceListName)
    {
        Path = [priceListName];
    }
}

[ComplexType]
public class CompPriceListCodeValueObject
{
    public List<string> Path { get; set; } = new();

    public CompPriceListCodeValueObject()
    {
    }

    public CompPriceListCodeValueObject(string priceListCode)
    {
        Path = [priceListCode];
    }
}

/// <summary>The ids of the price lists on the path through a plan's last complementary plans.</summary>
[ComplexType]
public class LastCompPriceListPathValueObject
{
    /// <summary>
    /// The last complementary triple repeats the same shape again.
    /// </summary>
    public List<Guid> Path { get; set; } = new();

    public LastCompPriceListPathValueObject()
    {
    }

    public LastCompPriceListPathValueObject(Guid priceListId)
    {
        Path = [priceListId];
    }
}

[ComplexType]
public class LastCompPriceListNameValueObject
{
    public List<string> Path { get; set; } = new();

    public LastCompPriceListNameValueObject()
    {
    }

    public LastCompPriceListNameValueObject(string priceListName)
    {
        Path = [priceListName];
    }
}

[ComplexType]
public class LastCompPriceListCodeValueObject
{
    public List<string> Path { get; set; } = new();

    public LastCompPriceListCodeValueObject()
    {
    }

    public LastCompPriceListCodeValueObject(string priceListCode)
    {
        Path = [priceListCode];
    }
}
