using System.IO;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;

namespace gardenor.lims.adminpanel.EntityFrameworkCore;

/* This class is needed for EF Core console commands
 * (like Add-Migration and Update-Database commands) */
public class adminpanelDbContextFactory : IDesignTimeDbContextFactory<adminpanelDbContext>
{
    /// <summary>
    /// The extension mappings must run before the context is built. Without them, design-time
    /// migrations would leave out the extra IdentityUser and IdentityRole columns.
    /// </summary>
    public adminpanelDbContext CreateDbContext(string[] args)
    {
        adminpanelEfCoreEntityExtensionMappings.Configure();
        // The module sets this switch before the program builds its model. Setting it here too
        // keeps the design-time model, and so the migrations made from it, the same as that one.
        AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);

        var configuration = BuildConfiguration();

        var builder = new DbContextOptionsBuilder<adminpanelDbContext>()
            .UseNpgsql(configuration.GetConnectionString("Default"));
        
        return new adminpanelDbContext(builder.Options);
    }

    /// <summary>
    /// Reads appsettings.json from the sibling DbMigrator project. This path only resolves when the
    /// EF tooling runs from this project's folder, and a missing file throws because optional is
    /// false.
    /// </summary>
    private static IConfigurationRoot BuildConfiguration()
    {
        var builder = new ConfigurationBuilder()
            .SetBasePath(Path.Combine(Directory.GetCurrentDirectory(), "../gardenor.lims.adminpanel.DbMigrator/"))
            .AddJsonFile("appsettings.json", optional: false);

        return builder.Build();
    }
}
