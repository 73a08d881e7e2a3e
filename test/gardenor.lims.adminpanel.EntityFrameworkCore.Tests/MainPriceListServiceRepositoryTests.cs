/*
 * Tests the main price list service repository against the shared test database. Each test builds
 * rows with Row and stores them through the fixture or the repository. It then runs repository
 * calls inside a fixture scope via WithRepositoryAsync and reads the result back through
 * RemainingAsync as sorted "price/name" strings. Random ids and names keep each test's rows apart
 * from rows other tests store.
 */
using gardenor.lims.adminpanel.MainPriceListService;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace gardenor.lims.adminpanel.EntityFrameworkCore.Tests;

[Collection(DatabaseCollection.Name)]
public class MainPriceListServiceRepositoryTests(AdminPanelDatabaseFixture fixture)
{
    private Task WithRepositoryAsync(Func<IMainPriceListServiceRepository, Task> action) =>
        fixture.WithScopeAsync(services => action(services.GetRequiredService<IMainPriceListServiceRepository>()));

    /// <summary>"price/service name" of the given rows still stored, soft-deleted ones included, by price.</summary>
    private async Task<List<string>> RemainingAsync(params MainPriceListServiceEntity[] rows)
    {
        var ids = rows.Select(r => r.Id).ToList();
        // IgnoreQueryFilters keeps soft-deleted rows in the result, so a row missing from the list
        // was removed from the table, not just flagged. Sorting by the decimal price puts 10 after
        // 4, giving the order 3, 4, 10, 20.
        return (await fixture.ReadAsync<MainPriceListServiceEntity>(q => q.IgnoreQueryFilters().Where(r => ids.Contains(r.Id))))
            .OrderBy(r => r.ServicePrice).Select(r => $"{r.ServicePrice}/{r.Service.Name}").ToList();
    }

    /// <summary>
    /// Each row gets a fresh price list of its own, and rows share a service only when the caller
    /// passes the same serviceId.
    /// </summary>
    private static MainPriceListServiceEntity Row(decimal price, Guid serviceId, string serviceName) => new()
    {
        Id = Guid.NewGuid(),
        ServicePrice = price,
        MainPriceList = new() { Id = Guid.NewGuid(), Code = "PL", Name = "Price list" },
        Service = new() { Id = serviceId, Name = serviceName }
    };

    [Fact]
    public async Task DeleteMainPriceListsService_removes_the_service_from_every_list()
    {
        var service = Guid.NewGuid();
        var rows = new[] { Row(1, service, "s"), Row(2, service, "s"), Row(3, Guid.NewGuid(), "other") };
        await fixture.InsertAsync(rows);

        // Only the two rows of the shared service must disappear; the row of the other service
        // must stay.
        await WithRepositoryAsync(r => r.DeleteMainPriceListsServiceAsync(service));

        Assert.Equal(["3/other"], await RemainingAsync(rows));
    }

    [Fact]
    public async Task UpdateMainPriceListsService_renames_the_service_wherever_it_has_the_old_name()
    {
        // The Guid suffixes make both names unique to this run, so the rename cannot touch rows
        // stored by other tests.
        string oldName = $"old {Guid.NewGuid()}", newName = $"new {Guid.NewGuid()}";
        var rows = new[] { Row(1, Guid.NewGuid(), oldName), Row(2, Guid.NewGuid(), oldName), Row(3, Guid.NewGuid(), "other") };
        await fixture.InsertAsync(rows);

        await WithRepositoryAsync(r => r.UpdateMainPriceListsServiceAsync(new() { ServiceName = oldName, NewServiceName = newName }));

        Assert.Equal([$"1/{newName}", $"2/{newName}", "3/other"], await RemainingAsync(rows));
    }

    [Fact]
    public async Task Bulk_methods_insert_update_upsert_and_delete_by_key()
    {
        MainPriceListServiceEntity a = Row(1, Guid.NewGuid(), "a"), b = Row(2, Guid.NewGuid(), "b"),
            c = Row(3, Guid.NewGuid(), "c"), d = Row(4, Guid.NewGuid(), "d");
        await WithRepositoryAsync(r => r.BulkInsertAsync([a, b, c]));
        Assert.Equal(["1/a", "2/b", "3/c"], await RemainingAsync(a, b, c));

        // BulkUpdate gets a's new price and its service's new name. BulkInsertOrUpdate gets b,
        // already stored, and d, never stored, so it must update one and insert the other.
        a.ServicePrice = 10;
        a.Service.Name = "a2";
        b.ServicePrice = 20;
        await WithRepositoryAsync(async repository =>
        {
            await repository.BulkUpdateAsync([a]);
            await repository.BulkInsertOrUpdateAsync([b, d]);
        });
        // "10/a2" shows that BulkUpdate also stored the service name change; c is left as it was.
        Assert.Equal(["3/c", "4/d", "10/a2", "20/b"], await RemainingAsync(a, b, c, d));

        // Deleting a and c by key must leave b and d.
        await WithRepositoryAsync(r => r.BulkDeleteAsync([a, c]));
        Assert.Equal(["4/d", "20/b"], await RemainingAsync(a, b, c, d));
    }
}
