/*
 * Tests the service repository's bulk insert and the upkeep of child-service entries that parent
 * services store as value objects holding a child's id and name. Rows are built with Service,
 * stored through the fixture or the repository, and read back with ParentsAsync as "parent:
 * children" strings.
 */
using gardenor.lims.adminpanel.Service;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace gardenor.lims.adminpanel.EntityFrameworkCore.Tests;

[Collection(DatabaseCollection.Name)]
public class ServiceServiceRepositoryTests(AdminPanelDatabaseFixture fixture)
{
    private Task WithRepositoryAsync(Func<IServiceServiceRepository, Task> action) =>
        fixture.WithScopeAsync(services => action(services.GetRequiredService<IServiceServiceRepository>()));

    /// <summary>
    /// Code is a fresh Guid string so services never collide on code. Each child becomes a value
    /// object copying the child's id and its name at build time.
    /// </summary>
    private static ServiceEntity Service(string name, params ServiceEntity[] children) => new()
    {
        Id = Guid.NewGuid(),
        Code = Guid.NewGuid().ToString(),
        HISCode = "HIS",
        Name = name,
        ChildService = children.Select(c => new ServiceChildServiceValueObject { ServiceId = c.Id, ServiceName = c.Name }).ToList()
    };

    /// <summary>"parent: child, child" for the given parents still stored, in the given order.</summary>
    private async Task<List<string>> ParentsAsync(params ServiceEntity[] parents)
    {
        var ids = parents.Select(p => p.Id).ToList();
        var stored = await fixture.ReadAsync<ServiceEntity>(q => q.Where(s => ids.Contains(s.Id)));
        // Keeps the caller's parent order and prints "-" for a parent that is no longer stored;
        // the query filters apply here, so a soft-deleted parent also prints "-". Child names are
        // sorted, and a parent with no children prints "name: ".
        return parents.Select(p => stored.SingleOrDefault(s => s.Id == p.Id))
            .Select(s => s == null ? "-" : $"{s.Name}: {string.Join(", ", s.ChildService.Select(c => c.ServiceName).Order())}").ToList();
    }

    [Fact]
    public async Task BulkInsert_inserts_every_service()
    {
        ServiceEntity a = Service("a"), b = Service("b");

        await WithRepositoryAsync(r => r.BulkInsertAsync([a, b]));

        Assert.Equal(["a: ", "b: "], await ParentsAsync(a, b));
    }

    [Fact]
    public async Task Child_service_rename_and_delete_reach_the_entries_of_that_service_under_every_parent_and_keep_the_parents()
    {
        ServiceEntity child = Service("child"), other = Service("other");
        ServiceEntity first = Service("first", child, other), second = Service("second", child);
        await fixture.InsertAsync(child, other, first, second);

        // The rename goes by the child's id and must reach the entries under both parents, while
        // "other" under first stays as it is.
        await WithRepositoryAsync(r => r.UpdateChildServicesAsync(child.Id, "renamed"));
        Assert.Equal(["first: other, renamed", "second: renamed"], await ParentsAsync(first, second));

        await WithRepositoryAsync(r => r.DeleteChildServicesAsync(child.Id));
        // child is listed too, because deleting its entries must leave the child service itself
        // stored, with no children.
        Assert.Equal(["first: other", "second: ", "child: "], await ParentsAsync(first, second, child));
    }
}
