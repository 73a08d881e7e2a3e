/*
 * Checks IBranchRepository against the real database: the branch filters, and the updates of
 * additional info and region entries. Each test seeds branches through the fixture, calls the
 * repository in a scope of its own, then reads the rows back through a fresh untracked context.
 * The database is shared with every other test in the collection and is not cleaned between tests,
 * so every query and assertion is narrowed to the seeded branches by id or by a branch code no
 * other row can hold.
 */
using gardenor.lims.adminpanel.Args.AdditionalInfo;
using gardenor.lims.adminpanel.Args.Branch;
using gardenor.lims.adminpanel.Branch;
using gardenor.lims.adminpanel.Branch.TestingUnit;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace gardenor.lims.adminpanel.EntityFrameworkCore.Tests;

[Collection(DatabaseCollection.Name)]
public class BranchRepositoryTests(AdminPanelDatabaseFixture fixture)
{
    /// <summary>
    /// BranchCode is a fresh GUID, so a code filter matches this branch only; names can repeat
    /// across tests.
    /// </summary>
    private static BranchEntity NewBranch(string name) =>
        new() { Id = Guid.NewGuid(), Name = name, BranchCode = Guid.NewGuid().ToString("N") };

    private Task UseAsync(Func<IBranchRepository, Task> action) =>
        fixture.WithScopeAsync(sp => action(sp.GetRequiredService<IBranchRepository>()));

    /// <summary>
    /// Single throws when the id is missing, so a lost row fails the test.
    /// </summary>
    private async Task<BranchEntity> ReadBranchAsync(Guid id) =>
        (await fixture.ReadAsync<BranchEntity>(q => q.Where(b => b.Id == id))).Single();

    [Fact]
    public async Task Branch_queries_filter_by_the_set_args_and_by_trimmed_case_insensitive_names_of_the_given_branch()
    {
        // North gets three locations, two of them containing "Ward", and two testing units.
        var north = NewBranch("North Lab");
        north.HISLocations = new[] { "Ward One", "Ward Two", "Clinic" }.Select(n => new BranchHISLocationsEntity { HISLocationName = n }).ToList();
        north.TestingUnits = new[] { "Haematology", "Chemistry" }.Select(n => new BranchTestingUnitEntity { Name = n }).ToList();
        var south = NewBranch("South Lab");
        south.HISLocations.Add(new BranchHISLocationsEntity { HISLocationName = "Ward Three" });
        south.TestingUnits.Add(new BranchTestingUnitEntity { Name = "Chemistry" });
        // Both branches and all their child rows are saved in one SaveChanges.
        await fixture.InsertAsync(north, south);
        var ids = new List<Guid> { north.Id, south.Id };

        await UseAsync(async repository =>
        {
            // Orders by name, so the assertions don't depend on the order the database returns.
            async Task<string[]> Branches(BranchCreateFilteredQueryArgs args) =>
                await (await repository.CreateFilteredQueryAsync(args)).OrderBy(b => b.Name).Select(b => b.Name).ToArrayAsync();
            // A name of only spaces trims to nothing and filters nothing, so both listed ids come
            // back.
            Assert.Equal(["North Lab", "South Lab"], await Branches(new() { Ids = ids, Name = "  " }));
            // Trimmed and compared without case, " nORTH " matches "North Lab" but not "South
            // Lab".
            Assert.Equal(["North Lab"], await Branches(new() { Ids = ids, Name = " nORTH " }));
            // A branch code alone, alongside the ids, picks out south.
            Assert.Equal(["South Lab"], await Branches(new() { Ids = ids, BranchCode = south.BranchCode }));
            // With no Ids set, the name and code together still narrow the result to north.
            Assert.Equal(["North Lab"], await Branches(new() { Name = "north lab", BranchCode = north.BranchCode }));

            async Task<string[]> Locations(Guid branchId, string? name) =>
                await (await repository.CreateHISLocationsFilteredQueryAsync(branchId, name)).Select(h => h.HISLocationName).OrderBy(n => n).ToArrayAsync();
            // " WARD " keeps Ward One and Ward Two but drops Clinic; south's "Ward Three" stays
            // out because the query is limited to north's id.
            Assert.Equal(["Ward One", "Ward Two"], await Locations(north.Id, " WARD "));
            // A blank name returns all three of north's locations.
            Assert.Equal(["Clinic", "Ward One", "Ward Two"], await Locations(north.Id, " "));
            // An unknown branch id gives an empty result, not an error.
            Assert.Empty(await Locations(Guid.NewGuid(), null));

            async Task<string[]> Units(Guid branchId, string? name) =>
                await (await repository.CreateTestingUnitsFilteredQueryAsync(branchId, name)).Select(t => t.Name).OrderBy(n => n).ToArrayAsync();
            // South also has "Chemistry", but only north's unit comes back.
            Assert.Equal(["Chemistry"], await Units(north.Id, " cHEM "));
            Assert.Equal(["Chemistry", "Haematology"], await Units(north.Id, null));
            Assert.Empty(await Units(Guid.NewGuid(), "chem"));
        });
    }

    [Fact]
    public async Task UpdateBranchAdditionalInfoAsync_sets_the_value_of_the_entry_with_the_key_or_adds_one()
    {
        // Every entry gets its own type id; the key the repository matches on is
        // AdditionalInfoTypeName.
        BranchAdditionalInfoValueObject Info(BranchEntity branch, string key, string value) => new()
            { BranchCode = branch.BranchCode, AdditionalInfoTypeId = Guid.NewGuid(), AdditionalInfoTypeName = key, AdditionalInfoValue = value };
        var branch = NewBranch("Info Lab");
        branch.AdditionalInfo = [Info(branch, "phone", "1"), Info(branch, "fax", "2")];
        var other = NewBranch("Other Lab");
        other.AdditionalInfo.Add(Info(other, "phone", "3"));
        await fixture.InsertAsync(branch, other);

        await UseAsync(async repository =>
        {
            // "phone" already exists, so its value becomes "777" in place.
            await repository.UpdateBranchAdditionalInfoAsync(branch.Id, new UpdateAdditionalInfoValueObjectArgs { Key = "phone", Value = "777" });
            // "email" is missing, so a new entry is added, stamped with the branch's own code as
            // checked below.
            await repository.UpdateBranchAdditionalInfoAsync(branch.Id, new UpdateAdditionalInfoValueObjectArgs { Key = "email", Value = "lab@example.org" });
            // An unknown branch id raises no error and writes nothing.
            await repository.UpdateBranchAdditionalInfoAsync(Guid.NewGuid(), new UpdateAdditionalInfoValueObjectArgs { Key = "email", Value = "x" });
        });

        var stored = (await ReadBranchAsync(branch.Id)).AdditionalInfo.OrderBy(i => i.AdditionalInfoTypeName)
            .Select(i => (i.AdditionalInfoTypeName, i.AdditionalInfoValue, i.BranchCode));
        Assert.Equal([("email", "lab@example.org", branch.BranchCode), ("fax", "2", branch.BranchCode), ("phone", "777", branch.BranchCode)], stored);
        // Other's "phone" entry keeps "3", so an update touches only the branch whose id was
        // given.
        Assert.Equal("3", Assert.Single((await ReadBranchAsync(other.Id)).AdditionalInfo).AdditionalInfoValue);
    }

    [Fact]
    public async Task UpdateBranchRegionAsync_adds_a_state_and_city_entry_the_branch_does_not_have()
    {
        var branch = NewBranch("Region Lab");
        branch.Region.Add(new BranchRegionValueObject { Name = "S1", CityName = "C1" });
        await fixture.InsertAsync(branch);

        await UseAsync(async repository =>
        {
            // The branch already holds S1/C1, so no duplicate is added.
            await repository.UpdateBranchRegionAsync(new UpdateBranchRegionArgs { Id = branch.Id, State = "S1", City = "C1" });
            // S1/C2 is a new pair and is added alongside S1/C1.
            await repository.UpdateBranchRegionAsync(new UpdateBranchRegionArgs { Id = branch.Id, State = "S1", City = "C2" });
            // An unknown branch id is ignored.
            await repository.UpdateBranchRegionAsync(new UpdateBranchRegionArgs { Id = Guid.NewGuid(), State = "S9", City = "C9" });
        });

        Assert.Equal([("S1", "C1"), ("S1", "C2")],
            (await ReadBranchAsync(branch.Id)).Region.Select(r => (r.Name, r.CityName)).OrderBy(r => r.CityName));
    }
}
