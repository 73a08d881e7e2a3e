/*
 * Each test seeds a target row next to a bystander row, calls one repository's update methods in a
 * fresh scope, then reads both rows back untracked to show that only the target changed. The
 * generic UseAsync resolves whichever repository interface the test names. Queries are limited to
 * the seeded ids because the database is shared with the other test classes.
 */
using gardenor.lims.adminpanel.Args.Organization;
using gardenor.lims.adminpanel.City;
using gardenor.lims.adminpanel.Organization;
using gardenor.lims.adminpanel.Region;
using gardenor.lims.adminpanel.State;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace gardenor.lims.adminpanel.EntityFrameworkCore.Tests;

/// <summary>The city, region, state and organization repositories.</summary>
[Collection(DatabaseCollection.Name)]
public class GeographyRepositoryTests(AdminPanelDatabaseFixture fixture)
{
    /// <summary>
    /// The notnull constraint matches the one GetRequiredService&lt;T&gt; declares, so the call
    /// compiles.
    /// </summary>
    private Task UseAsync<TRepository>(Func<TRepository, Task> action) where TRepository : notnull =>
        fixture.WithScopeAsync(sp => action(sp.GetRequiredService<TRepository>()));

    [Fact]
    public async Task CityRepository_names_the_country_and_state_of_that_city_only()
    {
        // The target city starts with no State and with its country named "Old".
        var city = new CityEntity { Id = Guid.NewGuid(), CityName = "Town", Country = new() { Name = "Old" } };
        var other = new CityEntity { Id = Guid.NewGuid(), CityName = "Village", Country = new() { Name = "Keep" }, State = new() { Name = "Keep" } };
        await fixture.InsertAsync(city, other);

        await UseAsync<ICityRepository>(async repository =>
        {
            await repository.UpdateCityCountryAsync(city.Id, "New");
            // The city had no state, so this creates one named "Added", as checked below.
            await repository.UpdateCityStateAsync(city.Id, "Added");
        });

        var stored = await fixture.ReadAsync<CityEntity>(q => q.Where(c => c.Id == city.Id || c.Id == other.Id).OrderBy(c => c.CityName));
        // Country and State can be null, hence the null-conditional reads.
        Assert.Equal([("Town", "New", "Added"), ("Village", "Keep", "Keep")],
            stored.Select(c => (c.CityName, c.Country?.Name, c.State?.Name)));
    }

    [Fact]
    public async Task RegionRepository_renames_the_country_state_and_city_of_that_region_and_returns_all_regions()
    {
        RegionEntity Region(string name) => new()
            { Id = Guid.NewGuid(), RegionName = name, Country = new() { Country = "Co" }, State = new() { State = "St" }, City = new() { City = "Ci" } };
        var region = Region("Target");
        var other = Region("Other");
        await fixture.InsertAsync(region, other);

        await UseAsync<IRegionRepository>(async repository =>
        {
            await repository.UpdateRegionCountryAsync(region.Id, "Co2");
            await repository.UpdateRegionStateAsync(region.Id, "St2");
            // Returns a query over the regions, counted below while the scope is still open.
            var all = await repository.UpdateRegionCityAsync(region.Id, "Ci2");
            // An unknown region id raises no error, and the stored rows show nothing else changed.
            await repository.UpdateRegionCityAsync(Guid.NewGuid(), "Ci3");
            // The returned query includes the other region as well, so it is not narrowed to the
            // updated one.
            Assert.Equal(2, await all.CountAsync(r => r.Id == region.Id || r.Id == other.Id));
        });

        var stored = await fixture.ReadAsync<RegionEntity>(q => q.Where(r => r.Id == region.Id || r.Id == other.Id).OrderBy(r => r.RegionName));
        Assert.Equal([("Other", "Co", "St", "Ci"), ("Target", "Co2", "St2", "Ci2")],
            stored.Select(r => (r.RegionName, r.Country.Country, r.State.State, r.City.City)));
    }

    [Fact]
    public async Task StateRepository_renames_the_country_in_every_state_holding_it()
    {
        var countryId = Guid.NewGuid();
        StateEntity State(string name, Guid country) => new()
            { Id = Guid.NewGuid(), StateName = name, Country = new() { CountryId = country, CountryName = "Old" } };
        // A and B share countryId; C is in another country.
        var states = new[] { State("A", countryId), State("B", countryId), State("C", Guid.NewGuid()) };
        await fixture.InsertAsync(states);

        // Matches states by the country id they hold, not by a state id.
        await UseAsync<IStateRepository>(repository => repository.UpdateStateCountryAsync(countryId, "New"));

        var ids = states.Select(s => s.Id).ToList();
        var stored = await fixture.ReadAsync<StateEntity>(q => q.Where(s => ids.Contains(s.Id)).OrderBy(s => s.StateName));
        // Only C, in another country, keeps "Old".
        Assert.Equal(["New", "New", "Old"], stored.Select(s => s.Country!.CountryName));
    }

    [Fact]
    public async Task OrganizationRepository_sets_the_main_flag_of_that_address_of_that_organization_only()
    {
        OrganizationAddressValueObject Address(bool isMain) => new() { Id = Guid.NewGuid(), IsMain = isMain };
        // The first address is not main and the second already is.
        var organization = new OrganizationEntity { Id = Guid.NewGuid(), Name = "Org", Address = [Address(false), Address(true)] };
        var other = new OrganizationEntity { Id = Guid.NewGuid(), Name = "Other", Address = [Address(false)] };
        await fixture.InsertAsync(organization, other);
        // Ids are read after saving; First and Last follow the order of the list given.
        var (first, second, foreign) = (organization.Address.First().Id, organization.Address.Last().Id, other.Address.Single().Id);

        await UseAsync<IOrganizationRepository>(async repository =>
        {
            // Makes the first address main while the second stays main too; other addresses are
            // not cleared.
            await repository.UpdateOrganizationAddressAsync(new UpdateOrganizationAddressArgs { OrganizationId = organization.Id, AddressId = first, IsMain = true });
            // The address belongs to the other organization, so naming it under this organization
            // changes nothing.
            await repository.UpdateOrganizationAddressAsync(new UpdateOrganizationAddressArgs { OrganizationId = organization.Id, AddressId = foreign, IsMain = true });
        });

        var stored = (await fixture.ReadAsync<OrganizationEntity>(q => q.Where(o => o.Id == organization.Id || o.Id == other.Id)))
            .SelectMany(o => o.Address).ToDictionary(a => a.Id, a => a.IsMain);
        Assert.Equal(new Dictionary<Guid, bool> { [first] = true, [second] = true, [foreign] = false }, stored);
    }
}
