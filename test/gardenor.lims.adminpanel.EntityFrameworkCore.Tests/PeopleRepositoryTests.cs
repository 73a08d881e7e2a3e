/*
 * Each test inserts its rows through the fixture and runs repository calls in a fixture scope via
 * WithAsync. It then reads the rows back by id with ReadByIdAsync and checks both the target row
 * and a second row that started with the same values. The update tests show that value objects are
 * replaced whole: fields missing from the args come back unset. Calls with an id that matches
 * nothing must finish without error and change nothing. The last test inserts rows one at a time
 * to read consecutive codes, then checks per-tenant code uniqueness together with soft deletes.
 */
using gardenor.lims.adminpanel.Args.AdditionalInfo;
using gardenor.lims.adminpanel.Args.DoctorArgs;
using gardenor.lims.adminpanel.Args.InsuranceProvider;
using gardenor.lims.adminpanel.Args.PatientArgs;
using gardenor.lims.adminpanel.Doctor;
using gardenor.lims.adminpanel.InsuranceProvider;
using gardenor.lims.adminpanel.LocalizationText;
using gardenor.lims.adminpanel.Patient;
using gardenor.lims.adminpanel.PritavikUser;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Domain.Entities.Auditing;
using Xunit;

namespace gardenor.lims.adminpanel.EntityFrameworkCore.Tests;

/// <summary>
/// The doctor, lab user, patient, insurance provider and localization text repositories, resolved
/// by their interfaces, and the codes these rows take from CodeSequence.
/// </summary>
[Collection(DatabaseCollection.Name)]
public class PeopleRepositoryTests(AdminPanelDatabaseFixture fixture)
{
    [Fact]
    public async Task A_doctors_additional_info_and_address_are_replaced_whole_on_that_doctor_only()
    {
        // other starts with identical values, so an update that reaches past doctor.Id would show
        // up in it.
        var doctor = NewDoctor();
        var other = NewDoctor();
        foreach (var d in new[] { doctor, other })
        {
            d.DoctorAdditionalInfoValueObject = new() { Ecsstatus = "old", ISREG = "old" };
            d.DoctorAddressValueObject = new() { City = "old", PostCode = "old" };
        }
        await fixture.InsertAsync(doctor, other);

        await WithAsync<IDoctorRepository>(async r =>
        {
            // The args set only ISREG and PracticeOrdertype, so Ecsstatus "old" is expected to be
            // gone afterwards.
            await r.UpdateDoctorAdditionalInfoAsync(doctor.Id,
                new UpdateAdditionalInfoValueObjectArgs { ISREG = "yes", PracticeOrdertype = "urgent" });
            // Only AddressLine1 and Country are given, so the stored City and PostCode "old" are
            // dropped.
            await r.UpdateDoctorAddressAsync(new UpdateDoctorAddressArgs { Id = doctor.Id, AddressLine1 = "1 Road", Country = "UK" });
            // No doctor has this new id. The call must not throw, since WithAsync would pass the
            // exception on.
            await r.UpdateDoctorAddressAsync(new UpdateDoctorAddressArgs { Id = Guid.NewGuid(), City = "unknown" });
        });

        var rows = await ReadByIdAsync<DoctorEntity>(doctor.Id, other.Id);
        // Assert.Equivalent compares each property of the expected object, so properties left
        // unset there must also be unset in the stored row.
        Assert.Equivalent(new DoctorAdditionalInfoValueObject { ISREG = "yes", PracticeOrdertype = "urgent" },
            rows[doctor.Id].DoctorAdditionalInfoValueObject);
        Assert.Equivalent(new DoctorAddressValueObject { AddressLine1 = "1 Road", Country = "UK" }, rows[doctor.Id].DoctorAddressValueObject);
        Assert.Equivalent(other.DoctorAdditionalInfoValueObject, rows[other.Id].DoctorAdditionalInfoValueObject);
        Assert.Equivalent(other.DoctorAddressValueObject, rows[other.Id].DoctorAddressValueObject);
    }

    [Fact]
    public async Task A_lab_users_additional_info_is_replaced_whole_on_that_user_only()
    {
        var user = NewLabUser();
        var other = NewLabUser();
        user.pritavikUserAdditionalInfoValueObject = new() { Ecsstatus = "old", Webrecstatus = "old" };
        other.pritavikUserAdditionalInfoValueObject = new() { Ecsstatus = "old", Webrecstatus = "old" };
        await fixture.InsertAsync(user, other);

        await WithAsync<IPritavikUserRepository>(async r =>
        {
            await r.PritavikUserAdditionalInfoUpdateAsync(user.Id,
                new UpdateAdditionalInfoValueObjectArgs { Webrecstatus = "sent", Tcsstatus = "done", ISREG = "yes" });
            // A user id that matches no row; the call must change nothing and must not throw.
            await r.PritavikUserAdditionalInfoUpdateAsync(Guid.NewGuid(), new UpdateAdditionalInfoValueObjectArgs { Ecsstatus = "unknown" });
        });

        var rows = await ReadByIdAsync<PritavikUserEntity>(user.Id, other.Id);
        Assert.Equivalent(new PritavikUserAdditionalInfoValueObject { Webrecstatus = "sent", Tcsstatus = "done" },
            rows[user.Id].pritavikUserAdditionalInfoValueObject);
        Assert.Equivalent(other.pritavikUserAdditionalInfoValueObject, rows[other.Id].pritavikUserAdditionalInfoValueObject);
    }

    [Fact]
    public async Task A_patients_additional_info_is_replaced_whole_on_that_patient_only()
    {
        var patient = NewPatient();
        var other = NewPatient();
        patient.PatientAdditionalInfoValueObject = new() { UrinDrug = "old", FingerPrint = "old" };
        other.PatientAdditionalInfoValueObject = new() { UrinDrug = "old", FingerPrint = "old" };
        await fixture.InsertAsync(patient, other);

        await WithAsync<IPatientRepository>(async r =>
        {
            await r.UpdatePatientAdditionalInfoAsync(patient.Id, new UpdateAdditionalInfoValueObjectArgs { UrinDrug = "negative", Document = "scan" });
            // A patient id that matches no row; the call must be ignored.
            await r.UpdatePatientAdditionalInfoAsync(Guid.NewGuid(), new UpdateAdditionalInfoValueObjectArgs { UrinDrug = "unknown" });
        });

        var rows = await ReadByIdAsync<PatientEntity>(patient.Id, other.Id);
        Assert.Equivalent(new PatientAdditionalInfoValueObject { UrinDrug = "negative", Document = "scan" },
            rows[patient.Id].PatientAdditionalInfoValueObject);
        Assert.Equivalent(other.PatientAdditionalInfoValueObject, rows[other.Id].PatientAdditionalInfoValueObject);
    }

    [Fact]
    public async Task A_patients_address_is_replaced_whole_on_that_patient_only()
    {
        var patient = NewPatient();
        var other = NewPatient();
        patient.Address = new() { Road = "Old Road", Unit = "1" };
        other.Address = new() { Road = "Old Road", Unit = "1" };
        await fixture.InsertAsync(patient, other);

        // Unit "1" is not among the args and must end up cleared.
        await WithAsync<IPatientRepository>(r => r.UpdatePatientAddressAsync(
            new UpdatePatientAdressArgs { Id = patient.Id, Road = "New Road", PostalCode = "N1", State = "Kent" }));

        var rows = await ReadByIdAsync<PatientEntity>(patient.Id, other.Id);
        Assert.Equivalent(new PatientAddressValueObject { Road = "New Road", PostalCode = "N1", State = "Kent" }, rows[patient.Id].Address);
        Assert.Equivalent(other.Address, rows[other.Id].Address);
    }

    /// <summary>
    /// The three patient lookup tests share one shape, where the rename goes by the value's id; see
    /// RenameAsync.
    /// </summary>
    [Fact]
    public Task A_nationality_is_renamed_on_every_patient_holding_it_and_no_other() =>
        RenameAsync((p, id) => p.Nationality = new() { Id = id, Name = "Old" },
            (r, id) => r.UpdatePatientNationalityAsync(id, "New"), p => (p.Nationality!.Id, p.Nationality.Name));

    [Fact]
    public Task An_identity_type_is_renamed_on_every_patient_holding_it_and_no_other() =>
        RenameAsync((p, id) => p.IdentityType = new() { Id = id, Name = "Old" },
            (r, id) => r.UpdatePatientIdentityTypeAsync(id, "New"), p => (p.IdentityType!.Id, p.IdentityType.Name));

    [Fact]
    public Task A_title_is_renamed_on_every_patient_holding_it_and_no_other() =>
        RenameAsync((p, id) => p.Title = new() { Id = id, Name = "Old" },
            (r, id) => r.UpdatePatientTitleAsync(id, "New"), p => (p.Title!.Id, p.Title.Name));

    [Fact]
    public async Task Only_the_providers_additional_info_entry_with_the_key_gets_the_value()
    {
        var provider = NewProvider();
        var other = NewProvider();
        // Entries are matched by AdditionalInfoTypeName. The other provider also has a "fax"
        // entry, so a match that ignored the provider id would show "9" there as well.
        provider.AdditionalInfo = [Info("fax", "1"), Info("phone", "2")];
        other.AdditionalInfo = [Info("fax", "3")];
        await fixture.InsertAsync(provider, other);

        await WithAsync<IInsuranceProviderRepository>(r => r.UpdateInsuranceProviderAdditionalInfoAsync(provider.Id,
            new UpdateAdditionalInfoValueObjectArgs { Key = "fax", Value = "9" }));

        var rows = await ReadByIdAsync<InsuranceProviderEntity>(provider.Id, other.Id);
        // The entries are sorted so their stored order does not matter. The phone entry must keep
        // 2.
        Assert.Equal(["fax=9", "phone=2"], rows[provider.Id].AdditionalInfo
            .Select(i => $"{i.AdditionalInfoTypeName}={i.AdditionalInfoValue}").Order());
        Assert.Equal("3", rows[other.Id].AdditionalInfo.Single().AdditionalInfoValue);
    }

    [Fact]
    public async Task Only_the_providers_address_with_the_id_gets_the_fields()
    {
        var addressId = Guid.NewGuid();
        var provider = NewProvider();
        var other = NewProvider();
        // Both providers hold an address with addressId, so the update must match on the provider
        // id and the address id together.
        provider.Addresses = [Address(addressId), Address(Guid.NewGuid())];
        other.Addresses = [Address(addressId)];
        await fixture.InsertAsync(provider, other);

        await WithAsync<IInsuranceProviderRepository>(async r =>
        {
            // Street and Directions are not in the args, and the expected address leaves them
            // unset, so the matched address is replaced whole. The provider's second address keeps
            // all its values.
            await r.UpdateInsuranceProviderAddressAsync(new UpdateInsuranceProviderAdressArgs
                { Id = provider.Id, AddressId = addressId, Country = "UK", City = "London", IsHeadquarter = true });
            // An address id this provider does not have; nothing may change.
            await r.UpdateInsuranceProviderAddressAsync(new UpdateInsuranceProviderAdressArgs
                { Id = provider.Id, AddressId = Guid.NewGuid(), City = "unknown" });
        });

        var rows = await ReadByIdAsync<InsuranceProviderEntity>(provider.Id, other.Id);
        Assert.Equivalent(new[]
        {
            new InsuranceProviderAddressValueObject { Id = addressId, Country = "UK", City = "London", IsHeadquarter = true },
            provider.Addresses.Last()
        }, rows[provider.Id].Addresses);
        Assert.Equivalent(other.Addresses, rows[other.Id].Addresses);
    }

    [Fact]
    public async Task Every_localization_text_is_read_from_the_configured_table()
    {
        // The rows are inserted by raw SQL into AdminPanelLocalizationTexts, so the test also
        // checks that the entity reads from that table. ExecuteSqlAsync turns the interpolated
        // values into parameters.
        var texts = new[] { (Id: Guid.NewGuid(), Key: "Bye", Value: "Au revoir"), (Id: Guid.NewGuid(), Key: "Hello", Value: "Bonjour") };
        await fixture.WithContextAsync(async db =>
        {
            foreach (var t in texts)
            {
                await db.Database.ExecuteSqlAsync(
                    $"INSERT INTO \"AdminPanelLocalizationTexts\" (\"Id\", \"CultureName\", \"Key\", \"Value\", \"CreationTime\") VALUES ({t.Id}, {"fr"}, {t.Key}, {t.Value}, {new DateTime(2026, 1, 2)})");
            }
        });

        List<LocalizationTextEntity> all = null!;
        await WithAsync<ILocalizationTextRepository>(async r => all = await r.GetAllAsync());

        // Other tests may store texts in the same table, so only this test's ids are kept.
        // Ordering by key gives Bye then Hello, the order of texts.
        Assert.Equal(texts, all.Where(t => texts.Any(x => x.Id == t.Id)).Select(t => (t.Id, t.Key, t.Value)).OrderBy(t => t.Key));
    }

    [Fact]
    public async Task New_rows_take_codes_from_one_sequence_unique_per_tenant_among_live_rows()
    {
        var patient = NewPatient();
        var doctor = NewDoctor();
        var user = NewLabUser();
        var provider = NewProvider();
        // The rows are inserted one at a time in this order, each taking the next CodeSequence
        // value. If the patient gets 1005, the doctor, user and provider get 1006, 1007 and 1008.
        foreach (var row in new object[] { patient, doctor, user, provider })
        {
            await fixture.InsertAsync(row);
        }

        // The codes are read from the entities after the inserts, so the test relies on the
        // database-generated values flowing back to them.
        var codes = new[] { patient.Code, doctor.Code, user.Code, provider.Code }.Select(long.Parse).ToList();
        long start = 0;
        await fixture.WithContextAsync(async db => start = await db.Database
            .SqlQuery<long>($"SELECT start_value AS \"Value\" FROM pg_sequences WHERE sequencename = {"CodeSequence"}").SingleAsync());
        Assert.Equal(1000, start);
        // Range(0, 4) gives codes[0] plus 0 to 3, so the four codes must be strictly consecutive.
        Assert.Equal(Enumerable.Range(0, 4).Select(i => codes[0] + i), codes);

        // A fresh tenant and the explicit code "A" keep the uniqueness check apart from every
        // other row.
        var tenant = Guid.NewGuid();
        foreach (var make in new Func<FullAuditedAggregateRoot<Guid>>[]
                     { () => NewPatient(tenant, "A"), () => NewDoctor(tenant, "A"), () => NewLabUser(tenant, "A"), () => NewProvider(tenant, "A") })
        {
            var first = make();
            await fixture.InsertAsync(first);
            // A second live row with the same tenant and code must be rejected by the database.
            await Assert.ThrowsAsync<DbUpdateException>(() => fixture.InsertAsync(make()));

            // Once the first row is soft-deleted, the same code must be accepted again, so
            // uniqueness counts only rows with IsDeleted false.
            first.IsDeleted = true;
            // Update attaches the detached row as modified, so SaveChangesAsync stores the new
            // IsDeleted value.
            await fixture.WithContextAsync(db => db.Update(first).Context.SaveChangesAsync());
            await fixture.InsertAsync(make());
        }
    }

    /// <summary>
    /// Two patients hold the value id and one holds another; the rename must reach both holders,
    /// keep the id, and leave the third patient alone.
    /// </summary>
    private async Task RenameAsync(Action<PatientEntity, Guid> hold, Func<IPatientRepository, Guid, Task> rename,
        Func<PatientEntity, (Guid, string?)> read)
    {
        // Patients 0 and 1 hold id and patient 2 holds otherId, and all three values start named
        // "Old".
        var id = Guid.NewGuid();
        var otherId = Guid.NewGuid();
        var patients = new[] { NewPatient(), NewPatient(), NewPatient() };
        hold(patients[0], id);
        hold(patients[1], id);
        hold(patients[2], otherId);
        await fixture.InsertAsync(patients);

        await WithAsync<IPatientRepository>(r => rename(r, id));

        var rows = await ReadByIdAsync<PatientEntity>(patients.Select(p => p.Id).ToArray());
        // read returns each patient's (id, name) pair. The id must stay the same while only the
        // two holders of id get "New".
        Assert.Equal(new (Guid, string?)[] { (id, "New"), (id, "New"), (otherId, "Old") }, patients.Select(p => read(rows[p.Id])));
    }

    /// <summary>
    /// Each call opens its own fixture scope and resolves the repository by its interface type.
    /// </summary>
    private Task WithAsync<TRepository>(Func<TRepository, Task> action) where TRepository : notnull =>
        fixture.WithScopeAsync(services => action(services.GetRequiredService<TRepository>()));

    /// <summary>
    /// This read goes through the query filters, so a soft-deleted row would be missing, and
    /// looking up its id in the dictionary would throw KeyNotFoundException.
    /// </summary>
    private async Task<Dictionary<Guid, T>> ReadByIdAsync<T>(params Guid[] ids) where T : FullAuditedAggregateRoot<Guid> =>
        (await fixture.ReadAsync<T>(q => q.Where(x => ids.Contains(x.Id)))).ToDictionary(x => x.Id);

    /// <summary>
    /// A null code is left for the database to fill from CodeSequence, while a given code is stored
    /// as it is. A null TenantId makes a host row.
    /// </summary>
    private static PatientEntity NewPatient(Guid? tenantId = null, string? code = null) =>
        new() { Id = Guid.NewGuid(), TenantId = tenantId, Code = code, GivenName = "Patient", DateOfBirth = new DateTime(1990, 1, 2) };

    private static DoctorEntity NewDoctor(Guid? tenantId = null, string? code = null) =>
        new() { Id = Guid.NewGuid(), TenantId = tenantId, Code = code };

    private static PritavikUserEntity NewLabUser(Guid? tenantId = null, string? code = null) =>
        new()
        {
            Id = Guid.NewGuid(), TenantId = tenantId, Code = code, UserId = Guid.NewGuid(), UserName = "user",
            GivenName = "User", Email = "user@lab.test", PhoneNumber = "0100", Password = "secret"
        };

    private static InsuranceProviderEntity NewProvider(Guid? tenantId = null, string? code = null) =>
        new() { Id = Guid.NewGuid(), TenantId = tenantId, Code = code, Name = "Provider" };

    /// <summary>
    /// Each entry gets a random type id, and the entry's key is its type name.
    /// </summary>
    private static InsuranceProviderAdditionalInfoValueObject Info(string key, string value) =>
        new() { InsuranceProviderCode = "P", AdditionalInfoTypeId = Guid.NewGuid(), AdditionalInfoTypeName = key, AdditionalInfoValue = value };

    /// <summary>
    /// Every address starts with the same Paris, Old Street and left values, so any field an update
    /// overwrites or clears stands out.
    /// </summary>
    private static InsuranceProviderAddressValueObject Address(Guid id) =>
        new() { Id = id, Country = "FR", City = "Paris", Street = "Old Street", Directions = "left" };
}
