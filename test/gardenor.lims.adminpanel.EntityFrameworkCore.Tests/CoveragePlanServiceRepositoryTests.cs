/*
 * Checks ICoveragePlanServiceRepository: the services filtered query, the deletes driven by
 * service, plan and price list, the price-list rename and the bulk methods. Row builds each test
 * row, whose ServicePrice is a small number naming the row in assertions, and fills in the owning
 * plan's active, deleted and locked flags, the main price list and the service's location and
 * request-type codes. Tests seed through the fixture, call the repository in a scope of its own,
 * and then compare the labels of the rows that remain.
 */
using gardenor.lims.adminpanel.Args.CoveragePlanService;
using gardenor.lims.adminpanel.CoveragePlanService;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace gardenor.lims.adminpanel.EntityFrameworkCore.Tests;

[Collection(DatabaseCollection.Name)]
public class CoveragePlanServiceRepositoryTests(AdminPanelDatabaseFixture fixture)
{
    private Task WithRepositoryAsync(Func<ICoveragePlanServiceRepository, Task> action) =>
        fixture.WithScopeAsync(services => action(services.GetRequiredService<ICoveragePlanServiceRepository>()));

    /// <summary>The labels (ServicePrice) of the given rows still stored, soft-deleted ones included.</summary>
    private async Task<List<decimal>> RemainingAsync(params CoveragePlanServiceEntity[] rows)
    {
        var ids = rows.Select(r => r.Id).ToList();
        return (await fixture.ReadAsync<CoveragePlanServiceEntity>(q => q.IgnoreQueryFilters().Where(r => ids.Contains(r.Id))))
            .Select(r => r.ServicePrice).Order().ToList();
    }

    /// <summary>
    /// Defaults are location "101", request type "500" and an active, undeleted, unlocked plan. A
    /// null planId leaves both the plan id and the plan null. The service id is new unless one is
    /// passed, so only rows built with the same serviceId share a service.
    /// </summary>
    private static CoveragePlanServiceEntity Row(decimal label, Guid? planId, Guid priceListId, Guid? serviceId = null,
        string location = "101", string requestType = "500", bool active = true, bool deleted = false, bool locked = false) => new()
    {
        Id = Guid.NewGuid(),
        ServicePrice = label,
        CoveragePlanId = planId,
        CoveragePlan = planId == null ? null : new() { Id = planId.Value, IsActive = active, IsDeleted = deleted, LockSynchronization = locked },
        MainPriceList = new() { Id = priceListId, Code = "old", Name = "Old" },
        Service = new()
        {
            Id = serviceId ?? Guid.NewGuid(), Name = "service",
            Location = new() { Code = location }, RequestType = new() { Code = requestType }
        }
    };

    [Fact]
    public async Task The_services_filtered_query_applies_each_flag_as_written()
    {
        Guid plan = Guid.NewGuid(), other = Guid.NewGuid(), priceList = Guid.NewGuid(), otherList = Guid.NewGuid();
        // 1 is the baseline; 2 differs in location, 3 in request type, 4 belongs to another,
        // inactive plan, 5 has no plan, and 6 is on another price list with a deleted plan.
        CoveragePlanServiceEntity[] rows =
        [
            Row(1, plan, priceList),
            Row(2, plan, priceList, location: "102"),
            Row(3, plan, priceList, requestType: "700"),
            Row(4, other, priceList, active: false),
            Row(5, null, priceList),
            Row(6, plan, otherList, deleted: true)
        ];
        await fixture.InsertAsync(rows);
        var ids = rows.Select(r => r.Id).ToList();

        // Passes the flags positionally, in the order of the local parameters, with plan as the
        // coverage plan; results are limited to this test's rows.
        async Task<List<decimal>> LabelsAsync(bool conflicting, bool activePlans, bool planServices, Guid? mainPriceListId)
        {
            List<decimal> labels = null!;
            await WithRepositoryAsync(async repository => labels = await (await repository.CreateServicesFilteredQueryAsync(
                    new CoveragePlanServiceCreateFilteredQueryArgs(conflicting, activePlans, planServices, plan, mainPriceListId)))
                .Where(r => ids.Contains(r.Id)).Select(r => r.ServicePrice).OrderBy(p => p).ToListAsync());
            return labels;
        }

        // With every flag off, the price list filter drops 6 only.
        Assert.Equal([1, 2, 3, 4, 5], await LabelsAsync(false, false, false, priceList));
        // A null price list filters nothing, so all six rows come back.
        Assert.Equal([1, 2, 3, 4, 5, 6], await LabelsAsync(false, false, false, null));
        // The conflicting flag drops 2 and 3, the rows whose location or request type differ from
        // the rest, and keeps 6 although its price list differs.
        Assert.Equal([1, 4, 5, 6], await LabelsAsync(true, false, false, priceList));
        // The active-plans flag drops 4 (inactive plan), 5 (no plan) and 6 (deleted plan).
        Assert.Equal([1, 2, 3], await LabelsAsync(false, true, false, null));
        // The plan-services flag drops 4, which belongs to another plan, and keeps 5, which has no
        // plan; 6 falls to the price list filter.
        Assert.Equal([1, 2, 3, 5], await LabelsAsync(false, false, true, priceList));
    }

    [Fact]
    public async Task ServicesUpdate_deletes_the_plans_filtered_services_only_when_the_plan_has_rows_under_that_price_list()
    {
        Guid plan = Guid.NewGuid(), withoutRows = Guid.NewGuid(), priceList = Guid.NewGuid(), otherList = Guid.NewGuid();
        var rows = new[]
        {
            Row(1, plan, priceList), Row(2, plan, priceList, active: false), Row(3, plan, otherList),
            Row(4, Guid.NewGuid(), priceList), Row(5, withoutRows, otherList)
        };
        await fixture.InsertAsync(rows);

        await WithRepositoryAsync(async repository =>
        {
            // plan has rows under priceList, so its filtered services there are deleted: 1 goes,
            // while 2 (inactive) and 3 (other price list) stay.
            await repository.ServicesUpdateAsync(new() { CoveragePlanId = plan, MainPriceListId = priceList, FilterByCoveragePlanNotActiveOrDeleted = true });
            // withoutRows has no row under priceList, so nothing is deleted, not even its row 5.
            await repository.ServicesUpdateAsync(new() { CoveragePlanId = withoutRows, MainPriceListId = priceList, FilterByConflictingServices = true });
        });

        // Row 4, on another plan, is never touched.
        Assert.Equal([2, 3, 4, 5], await RemainingAsync(rows));
    }

    [Fact]
    public async Task CoveragePlanUpdate_deletes_the_plans_filtered_services_of_every_price_list_only_when_the_plan_has_an_unlocked_row()
    {
        Guid plan = Guid.NewGuid(), locked = Guid.NewGuid();
        var rows = new[]
        {
            Row(1, plan, Guid.NewGuid()), Row(2, plan, Guid.NewGuid()), Row(3, plan, Guid.NewGuid(), active: false),
            Row(4, Guid.NewGuid(), Guid.NewGuid()), Row(5, locked, Guid.NewGuid(), locked: true)
        };
        await fixture.InsertAsync(rows);

        await WithRepositoryAsync(async repository =>
        {
            // Rows 1 and 2 go although they are on different price lists; 3 stays because its plan
            // is inactive.
            await repository.CoveragePlanUpdateAsync(new() { CoveragePlanId = plan, FilterByCoveragePlanNotActiveOrDeleted = true });
            // The locked plan's only row is locked, so nothing of that plan is deleted.
            await repository.CoveragePlanUpdateAsync(new() { CoveragePlanId = locked });
        });

        Assert.Equal([3, 4, 5], await RemainingAsync(rows));
    }

    [Fact]
    public async Task MainPriceListUpdate_renames_the_price_list_on_every_row_holding_it()
    {
        Guid priceList = Guid.NewGuid();
        var rows = new[] { Row(1, Guid.NewGuid(), priceList), Row(2, Guid.NewGuid(), priceList), Row(3, Guid.NewGuid(), Guid.NewGuid()) };
        await fixture.InsertAsync(rows);

        await WithRepositoryAsync(r => r.MainPriceListUpdateAsync(priceList, "NEW", "New"));

        var ids = rows.Select(r => r.Id).ToList();
        // No row is deleted here, so the normal query filters can stay on.
        Assert.Equal(["NEW/New", "NEW/New", "old/Old"], (await fixture.ReadAsync<CoveragePlanServiceEntity>(q => q.Where(r => ids.Contains(r.Id))))
            .OrderBy(r => r.ServicePrice).Select(r => $"{r.MainPriceList!.Code}/{r.MainPriceList.Name}"));
    }

    [Fact]
    public async Task DeleteCoveragePlanPriceListService_deletes_that_service_of_that_price_list_except_on_locked_plans()
    {
        Guid priceList = Guid.NewGuid(), service = Guid.NewGuid();
        var rows = new[]
        {
            Row(1, Guid.NewGuid(), priceList, service), Row(2, Guid.NewGuid(), priceList, service),
            Row(3, Guid.NewGuid(), priceList, service, locked: true), Row(4, Guid.NewGuid(), Guid.NewGuid(), service),
            Row(5, Guid.NewGuid(), priceList)
        };
        await fixture.InsertAsync(rows);

        // Deletes 1 and 2; 3 stays because its plan is locked, 4 is on another price list and 5
        // holds another service.
        await WithRepositoryAsync(r => r.DeleteCoveragePlanPriceListServiceAsync(priceList, service));

        Assert.Equal([3, 4, 5], await RemainingAsync(rows));
    }

    [Fact]
    public async Task Bulk_methods_and_DeleteMany_write_read_and_delete_by_key()
    {
        var priceList = Guid.NewGuid();
        // e is never written; it is used only to show what BulkReadAsync does with a key that is
        // not stored.
        CoveragePlanServiceEntity a = Row(1, Guid.NewGuid(), priceList), b = Row(2, Guid.NewGuid(), priceList),
            c = Row(3, Guid.NewGuid(), priceList), d = Row(4, Guid.NewGuid(), priceList), e = Row(5, Guid.NewGuid(), priceList);
        await WithRepositoryAsync(r => r.BulkInsertAsync([a, b, c]));
        Assert.Equal([1, 2, 3], await RemainingAsync(a, b, c));

        // These changes exist only in memory until the bulk calls below write them, including the
        // nested price list name.
        a.ServicePrice = 10;
        a.MainPriceList!.Name = "Changed";
        b.ServicePrice = 20;
        await WithRepositoryAsync(async repository =>
        {
            await repository.BulkUpdateAsync([a]);
            // b already exists and is updated, while d is new and is inserted.
            await repository.BulkInsertOrUpdateAsync([b, d]);
        });
        Assert.Equal([3, 4, 10, 20], await RemainingAsync(a, b, c, d));

        // Holds only a key; BulkReadAsync fills in the rest from the database.
        var readA = new CoveragePlanServiceEntity { Id = a.Id };
        // e was never stored, so BulkReadAsync leaves the 99 set here as it is.
        var unknown = new CoveragePlanServiceEntity { Id = e.Id, ServicePrice = 99 };
        await WithRepositoryAsync(r => r.BulkReadAsync([readA, unknown]));
        // The nested price list name read back shows that BulkUpdateAsync wrote nested values as
        // well.
        Assert.Equal((10m, "Changed", a.Service!.Id), (readA.ServicePrice, readA.MainPriceList!.Name, readA.Service!.Id));
        Assert.Equal(99, unknown.ServicePrice);

        await WithRepositoryAsync(async repository =>
        {
            await repository.BulkDeleteAsync([a, b]);
            await repository.DeleteManyAsync([c.Id]);
        });
        // Only d remains, even with query filters ignored, so both delete paths remove the rows.
        Assert.Equal([4], await RemainingAsync(a, b, c, d));
    }
}
