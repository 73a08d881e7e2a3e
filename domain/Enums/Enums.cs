namespace gardenor.lims.adminpanel.Enums;

/// <summary>
/// How far an additional info type must be filled in; stored as smallint. The data layer names no
/// level; the database default is the zero value.
/// </summary>
public enum ObligatorinessEnum : byte
{
}

/// <summary>The kind of a service; the price tables store it in one byte.</summary>
public enum ServiceTypeEnum
{
}
