/*
 * Checks the EF Core module's wiring and the extra columns stored on identity users and roles,
 * using the shared fixture. The first test resolves every service inside one fixture scope. The
 * second writes with one context and reads with a fresh one.
 */
using gardenor.lims.adminpanel.CustomRepositories;
using gardenor.lims.adminpanel.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Identity;
using Xunit;

namespace gardenor.lims.adminpanel.EntityFrameworkCore.Tests;

[Collection(DatabaseCollection.Name)]
public class ModuleTests(AdminPanelDatabaseFixture fixture)
{
    [Fact]
    public Task The_module_resolves_the_context_the_schema_migrator_and_every_custom_repository() =>
        fixture.WithScopeAsync(services =>
        {
            Assert.NotNull(services.GetRequiredService<adminpanelDbContext>());
            Assert.IsType<EntityFrameworkCoreadminpanelDbSchemaMigrator>(services.GetRequiredService<IadminpanelDbSchemaMigrator>());

            // Every type in BranchRepository's namespace whose name ends in "Repository" counts.
            // The expected 15 must change whenever such a type is added or removed.
            var repositories = typeof(BranchRepository).Assembly.GetTypes()
                .Where(t => t.Namespace == typeof(BranchRepository).Namespace && t.Name.EndsWith("Repository"))
                .ToList();
            Assert.Equal(15, repositories.Count);
            foreach (var repository in repositories)
            {
                // Each repository must be registered under an interface named "I" plus its own
                // name and resolve to exactly that class. A repository without such an interface
                // gives null here, and GetRequiredService then throws.
                var contract = repository.GetInterface("I" + repository.Name)!;
                Assert.IsType(repository, services.GetRequiredService(contract));
            }

            return Task.CompletedTask;
        });

    [Fact]
    public async Task The_extension_columns_of_users_and_roles_are_stored()
    {
        var user = new IdentityUser();
        var role = new IdentityRole();
        var lastLogin = new DateTime(2026, 1, 2, 3, 4, 5);
        await fixture.WithContextAsync(async db =>
        {
            // The entities are added before Entry is used, so the tracked entries can reach the
            // shadow properties Signature, LastLoginDate and ChangesOnOtherRolePermissions.
            db.AddRange(user, role);
            db.Entry(user).Property("Signature").CurrentValue = "signed";
            db.Entry(user).Property("LastLoginDate").CurrentValue = lastLogin;
            db.Entry(role).Property("ChangesOnOtherRolePermissions").CurrentValue = "allowed";
            await db.SaveChangesAsync();
        });

        // A second context, so the values come from the database rather than from entities the
        // first context still tracks.
        await fixture.WithContextAsync(async db =>
        {
            var stored = await db.Users.Where(u => u.Id == user.Id)
                .Select(u => new { Signature = EF.Property<string>(u, "Signature"), LastLoginDate = EF.Property<DateTime?>(u, "LastLoginDate") })
                .SingleAsync();
            Assert.Equal("signed", stored.Signature);
            Assert.Equal(lastLogin, stored.LastLoginDate);
            Assert.Equal("allowed", await db.Roles.Where(r => r.Id == role.Id)
                .Select(r => EF.Property<string>(r, "ChangesOnOtherRolePermissions")).SingleAsync());
        });
    }
}
