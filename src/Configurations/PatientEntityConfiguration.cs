/*
 * Maps patients to their table with required identity fields, two unique indexes, a
 * database-generated code and owned value parts. Extra info rows go to a child table keyed by the
 * patient.
 */
using gardenor.lims.adminpanel.Configurations;
using gardenor.lims.adminpanel.Patient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations;

internal class PatientEntityConfiguration : IEntityTypeConfiguration<PatientEntity>
{
	public void Configure(EntityTypeBuilder<PatientEntity> builder)
	{
		builder.ToTable("AdminPanelPatients");
		builder.HasKey(x => x.Id);
		builder.Property(a => a.DateOfBirth).IsRequired();
		builder.Property(a => a.BloodGroup).IsRequired();
		builder.Property(a => a.Gender).IsRequired();
		// At most one patient row may carry a given UserId.
		builder.HasIndex(a => a.UserId).IsUnique();
		builder
			.HasIndex(a => new
			{
				a.TenantId,
				a.LisPatientId
			})
			.IsUnique();

		builder.Property(a => a.GivenName).IsRequired();
		builder.Property(a => a.Password).HasMaxLength(IdentityUserConsts
				.MaxPasswordLength);

		// PostgreSQL fills Code from the public CodeSequence on insert, so inserts fail if that
		// sequence is missing. EF reads the value back instead of sending it.
		builder.Property(a => a.Code).HasDefaultValueSql(@"nextval('public.""CodeSequence""')").ValueGeneratedOnAdd();

		// Soft-deleted rows are left out, so their codes do not count against uniqueness within
		// the tenant.
		builder.HasIndex(a => new { a.TenantId, a.Code })
			.IsUnique()
			.HasFilter("\"IsDeleted\" = false");

		builder.OwnsOne(x => x.Address);
		builder.OwnsOne(x => x.Nationality);
		builder.OwnsOne(x => x.IdentityType);
		builder.OwnsOne(x => x.Title);
		// PatientId is both required and the foreign key back to the owner, so every additional
		// info row belongs to exactly one patient.
		builder.OwnsMany(a => a.AdditionalInfo, p =>
		{
			p.ToTable("AdminPanelPatientAdditionalInfo");
			p.Property(s => s.PatientId).IsRequired();
			p.WithOwner().HasForeignKey(b => b.PatientId);
			p.Property(s => s.AdditionalInfoTypeId).IsRequired();
			p.Property(s => s.AdditionalInfoTypeName).IsRequired();
			p.Property(s => s.AdditionalInfoValue).IsRequired();
			p.Property(s => s.Obligatoriness).IsRequired();
		});

		builder.ConfigureByConvention();
	}
}
