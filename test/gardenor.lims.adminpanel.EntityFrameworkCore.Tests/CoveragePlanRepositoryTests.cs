/*
 * Checks ICoveragePlanRepository: both filtered queries, copying changed provider, currency,
 * branch and price-list data into the plans that embed it, and deleting and bulk writing by key.
 * Plans are built by Plan, seeded through the fixture and changed through the repository in a
 * scope of its own. ReadPlansAsync then reads them back with query filters ignored, so a plan
 * hidden by a filter still shows up, while one that was removed does not.
 */
using gardenor.lims.adminpanel.Args.CoveragePlan;
using gardenor.lims.adminpanel.CoveragePlan;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace gardenor.lims.adminpanel.EntityFrameworkCore.Tests;

[Collection(DatabaseCollection.Name)]
public class CoveragePlanRepositoryTests(AdminPanelDatabaseFixture fixture)
{
    private Task WithRepositoryAsync(Func<ICoveragePlanRepository, Task> action) =>
        fixture.WithScopeAsync(services => action(services.GetRequiredService<ICoveragePlanRepository>()));

    /// <summary>
    /// Results are ordered by Name, so each test names its plans in the order the assertions list
    /// them.
    /// </summary>
    private Task<List<CoveragePlanEntity>> ReadPlansAsync(params CoveragePlanEntity[] plans)
    {
        var ids = plans.Select(p => p.Id).ToList();
        return fixture.ReadAsync<CoveragePlanEntity>(q => q.IgnoreQueryFilters().Where(p => ids.Contains(p.Id)).OrderBy(p => p.Name));
    }

    /// <summary>
    /// Provider and currency ids default to Guid.Empty, and their code and name start as
    /// "old"/"Old" so an update is easy to see. The nested initializers set properties on the
    /// objects the entity already holds rather than creating new ones, so they would throw if the
    /// entity left InsuranceProvider or Currency null.
    /// </summary>
    private static CoveragePlanEntity Plan(string name, Guid providerId = default, Guid currencyId = default) => new()
    {
        Id = Guid.NewGuid(),
        Name = name,
        InsuranceProvider = { InsuranceProviderId = providerId, InsuranceProviderCode = "old", InsuranceProviderName = "Old" },
        Currency = { CurrencyId = currencyId, CurrencyCode = "old", CurrencyName = "Old" }
    };

    [Fact]
    public async Task Both_filtered_queries_filter_by_provider_ids_and_trimmed_name_ignoring_case_and_an_empty_provider_id()
    {
        var provider = Guid.NewGuid();
        // The stored name keeps its leading and trailing spaces.
        var gold = Plan(" Gold Plan ", provider);
        var silver = Plan("Silver", provider);
        // Same name as gold, apart from case and spaces, but under another provider.
        var otherGold = Plan("gold plan", Guid.NewGuid());
        await fixture.InsertAsync(gold, silver, otherGold);
        List<Guid> all = [gold.Id, silver.Id, otherGold.Id];

        await WithRepositoryAsync(async repository =>
        {
            // Both query methods get the same arguments and have to give the same results.
            foreach (var query in new Func<CoveragePlanCreateFilteredQueryArgs, Task<IQueryable<CoveragePlanEntity>>>[]
                         { repository.CreateFilteredQueryAsync, repository.CreateFilteredQueryForLinkedRequirementsAsync })
            {
                // Sorted by ordinal, a leading space comes before any letter and an upper-case "S"
                // before a lower-case "g", so the order is " Gold Plan ", "Silver", "gold plan".
                async Task<IEnumerable<string>> NamesAsync(CoveragePlanCreateFilteredQueryArgs args) =>
                    (await (await query(args)).Where(p => all.Contains(p.Id)).Select(p => p.Name).ToListAsync()).Order(StringComparer.Ordinal);

                // A provider id alone selects that provider's two plans and leaves out otherGold.
                Assert.Equal([" Gold Plan ", "Silver"], await NamesAsync(new() { ProviderId = provider }));
                // Guid.Empty as provider id is not used as a filter, so the Ids decide and both
                // gold plans come back.
                Assert.Equal([" Gold Plan ", "gold plan"], await NamesAsync(new() { ProviderId = Guid.Empty, Ids = [gold.Id, otherGold.Id] }));
                // " GOLD plan " matches both gold plans without regard to case or spaces,
                // including the name stored with spaces, and does not match Silver.
                Assert.Equal([" Gold Plan ", "gold plan"], await NamesAsync(new() { Ids = all, Name = " GOLD plan " }));
            }
        });
    }

    [Fact]
    public async Task Provider_and_currency_code_and_name_are_copied_into_the_plans_holding_them_only()
    {
        Guid provider = Guid.NewGuid(), currency = Guid.NewGuid();
        // a holds both ids, b only the provider and c only the currency.
        var a = Plan("a", provider, currency);
        var b = Plan("b", provider, Guid.NewGuid());
        var c = Plan("c", Guid.NewGuid(), currency);
        await fixture.InsertAsync(a, b, c);

        await WithRepositoryAsync(async repository =>
        {
            await repository.UpdateCoveragePlanInsuranceProviderAsync(provider, "P1", "Provider 1");
            await repository.UpdateCoveragePlanCurrencyAsync(currency, "EUR", "Euro");
        });

        var plans = await ReadPlansAsync(a, b, c);
        // In name order a, b, c: the provider change reaches a and b, and c keeps "old/Old".
        Assert.Equal(["P1/Provider 1", "P1/Provider 1", "old/Old"],
            plans.Select(p => $"{p.InsuranceProvider.InsuranceProviderCode}/{p.InsuranceProvider.InsuranceProviderName}"));
        // The currency change reaches a and c only.
        Assert.Equal(["EUR/Euro", "old/Old", "EUR/Euro"], plans.Select(p => $"{p.Currency.CurrencyCode}/{p.Currency.CurrencyName}"));
    }

    [Fact]
    public async Task Branch_data_is_copied_into_the_allowed_branch_entries_of_that_branch_and_an_empty_branch_id_changes_nothing()
    {
        var branch = Guid.NewGuid();
        // Code and name are the same value, so each assertion string shows both fields.
        CoveragePlanBranchValueObject Entry(Guid branchId, string name) =>
            new() { CoveragePlanCode = "CP", BranchId = branchId, BranchCode = name, BranchName = name, BranchActive = true };
        var a = Plan("a");
        a.AllowedBranches = [Entry(branch, "b"), Entry(Guid.NewGuid(), "other")];
        var b = Plan("b");
        // b also holds an entry whose branch id is Guid.Empty, used in the second step.
        b.AllowedBranches = [Entry(branch, "b"), Entry(Guid.Empty, "empty")];
        await fixture.InsertAsync(a, b);

        // Plans in name order, and each plan's entries sorted by BranchName, so the list reads a's
        // two entries, then b's two.
        async Task<List<string>> EntriesAsync() => (await ReadPlansAsync(a, b))
            .SelectMany(p => p.AllowedBranches.OrderBy(e => e.BranchName).Select(e => $"{e.BranchCode}/{e.BranchName}/{e.BranchActive}")).ToList();

        // A null active flag changes code and name but leaves BranchActive as it was (True), and
        // the entries of other branches stay untouched.
        await WithRepositoryAsync(r => r.UpdateCoveragePlanBranchValueObject(branch, "B1", "Branch 1", null));
        Assert.Equal(["B1/Branch 1/True", "other/other/True", "B1/Branch 1/True", "empty/empty/True"], await EntriesAsync());

        await WithRepositoryAsync(async repository =>
        {
            // A non-null flag is written too, turning the matching entries False.
            await repository.UpdateCoveragePlanBranchValueObject(branch, "B2", "Branch 2", false);
            // Guid.Empty as the branch id changes nothing, not even the entry stored with an empty
            // branch id.
            await repository.UpdateCoveragePlanBranchValueObject(Guid.Empty, "E", "Empty", false);
        });
        Assert.Equal(["B2/Branch 2/False", "other/other/True", "B2/Branch 2/False", "empty/empty/True"], await EntriesAsync());
    }

    [Fact]
    public async Task A_renamed_price_list_becomes_the_path_of_its_plans_whose_related_plans_use_no_other()
    {
        Guid renamed = Guid.NewGuid(), other = Guid.NewGuid();
        // A reference to a related plan, holding only the price list that plan uses.
        CoveragePlanReferenceValueObject Uses(Guid priceList) => new() { PriceList = new() { PriceListId = priceList } };
        // Every path starts as a single step on other/"Old"/"OLD", so only the paths that get
        // rewritten show the renamed list.
        CoveragePlanEntity PlanOn(string name, Guid priceList)
        {
            var plan = Plan(name);
            plan.PriceList = new() { PriceListId = priceList };
            plan.ParentPriceListPathIds = new(other);
            plan.ParentPriceListNamePaths = new("Old");
            plan.ParentPriceListCodePaths = new("OLD");
            plan.CompPriceListPathIds = new(other);
            plan.CompPriceListNamePaths = new("Old");
            plan.LastCompPriceListPathIds = new(other);
            plan.LastCompPriceListCodePaths = new("OLD");
            return plan;
        }

        // linked is on the renamed list; its parent and comp references all use it, but one
        // last-comp reference uses the other list.
        var linked = PlanOn("a linked", renamed);
        linked.ParentCoveragePlans = [Uses(renamed), Uses(renamed)];
        linked.CompCoveragePlans = [Uses(renamed)];
        linked.LastCompCoveragePlans = [Uses(renamed), Uses(other)];
        // otherList is on the other list although all of its references use the renamed one.
        var otherList = PlanOn("b other list", other);
        otherList.ParentCoveragePlans = [Uses(renamed)];
        otherList.CompCoveragePlans = [Uses(renamed)];
        otherList.LastCompCoveragePlans = [Uses(renamed)];
        // alone is on the renamed list and has no related plans.
        var alone = PlanOn("c alone", renamed);
        await fixture.InsertAsync(linked, otherList, alone);

        await WithRepositoryAsync(r => r.UpdateCoveragePlanPriceListAsync(renamed, "NEW", "New"));

        var plans = await ReadPlansAsync(linked, otherList, alone);
        // Parent and comp paths become the renamed list for linked and alone; otherList keeps its
        // old path, because its own price list is not the renamed one.
        Assert.Equal([[renamed], [other], [renamed]], plans.Select(p => p.ParentPriceListPathIds.Path));
        Assert.Equal([["New"], ["Old"], ["New"]], plans.Select(p => p.ParentPriceListNamePaths.Path));
        Assert.Equal([["NEW"], ["OLD"], ["NEW"]], plans.Select(p => p.ParentPriceListCodePaths.Path));
        Assert.Equal([[renamed], [other], [renamed]], plans.Select(p => p.CompPriceListPathIds.Path));
        Assert.Equal([["New"], ["Old"], ["New"]], plans.Select(p => p.CompPriceListNamePaths.Path));
        // In the last-comp paths linked keeps other, because one of its last-comp references uses
        // other, while alone, with no references, takes the renamed list.
        Assert.Equal([[other], [other], [renamed]], plans.Select(p => p.LastCompPriceListPathIds.Path));
        Assert.Equal([["OLD"], ["OLD"], ["NEW"]], plans.Select(p => p.LastCompPriceListCodePaths.Path));
    }

    [Fact]
    public async Task DeleteMany_removes_the_given_plans_only()
    {
        CoveragePlanEntity a = Plan("a"), b = Plan("b"), c = Plan("c");
        await fixture.InsertAsync(a, b, c);

        await WithRepositoryAsync(r => r.DeleteManyAsync([a.Id, b.Id]));

        // Only c remains even with query filters ignored, so a and b are removed rather than
        // hidden.
        Assert.Equal([c.Id], (await ReadPlansAsync(a, b, c)).Select(p => p.Id));
    }

    [Fact]
    public async Task BulkInsertOrUpdate_updates_the_plans_whose_key_exists_and_inserts_the_others()
    {
        CoveragePlanEntity a = Plan("a"), b = Plan("b");
        await fixture.InsertAsync(a, b);
        // Shares a's id, so it has to replace a; it also carries a new provider id.
        var changed = Plan("a changed", Guid.NewGuid());
        changed.Id = a.Id;
        var added = Plan("c added");

        await WithRepositoryAsync(r => r.BulkInsertOrUpdateAsync([changed, added]));

        var plans = await ReadPlansAsync(a, b, added);
        // b is left as it was, a is renamed and the added plan is inserted.
        Assert.Equal(["a changed", "b", "c added"], plans.Select(p => p.Name));
        // plans[0] is "a changed"; its new provider id shows the whole row was written, not only
        // the name.
        Assert.Equal(changed.InsuranceProvider.InsuranceProviderId, plans[0].InsuranceProvider.InsuranceProviderId);
    }
}
