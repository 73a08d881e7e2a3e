namespace gardenor.lims.adminpanel.Data;

/// <summary>Brings the database schema of one data layer up to date.</summary>
public interface IadminpanelDbSchemaMigrator
{
    Task MigrateAsync();
}
