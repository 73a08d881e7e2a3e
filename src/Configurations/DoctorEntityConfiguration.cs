/*
 * Maps doctors for PostgreSQL: the doctor row carries a database-generated code, the practice
 * record and address as complex columns, and three child tables for additional info, specialties
 * and PritavikUsers, each keyed back by DoctorId. Indexes keep one doctor per UserId and codes
 * unique per tenant among non-deleted rows.
 */
using gardenor.lims.adminpanel.Doctor;
using gardenor.lims.adminpanel.Enums;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;
using Volo.Abp.Identity;

namespace gardenor.lims.adminpanel.Configurations;

internal class DoctorEntityConfiguration : IEntityTypeConfiguration<DoctorEntity>
{
    public void Configure(EntityTypeBuilder<DoctorEntity> builder)
    {
        // Table
        builder.ToTable("AdminPanelDoctors");

        // Key
        builder.HasKey(x => x.Id);

        // Properties
        builder.Property(x => x.Password).HasMaxLength(IdentityUserConsts.MaxPasswordLength);

        builder.HasIndex(a => a.UserId)
            .IsUnique();

        // The code comes from the public CodeSequence sequence when the insert omits it, and EF
        // Core reads the generated value back after saving; the sequence must already exist in the
        // database.
        builder.Property(a => a.Code)
            .HasDefaultValueSql("nextval('public.\"CodeSequence\"')")
            .ValueGeneratedOnAdd();

        // Because of the filter, a soft-deleted doctor no longer reserves its code within the
        // tenant.
        builder.HasIndex(a => new
        {
            a.TenantId,
            a.Code
        })
            .HasFilter("\"IsDeleted\" = false")
            .IsUnique();

        // The practice record and the address are replaced as a whole, so they are mapped as
        // complex properties: columns of the doctor row that one UPDATE can set together.
        builder.ComplexProperty(x => x.DoctorAdditionalInfoValueObject);
        builder.ComplexProperty(x => x.DoctorAddressValueObject);

        // As with the other two collections, rows here are saved and deleted through the doctor,
        // and each required column must be set before saving.
        builder.OwnsMany(x => x.AdditionalInfo, x =>
        {
            x.ToTable("AdminPanelDoctorAdditionalInfo");
            x.Property(x => x.DoctorId).IsRequired();
            x.WithOwner().HasForeignKey(b => b.DoctorId);
            x.Property(x => x.AdditionalInfoTypeId).IsRequired();
            x.Property(x => x.AdditionalInfoTypeName).IsRequired();
            x.Property(x => x.AdditionalInfoValue).IsRequired();
            x.Property(x => x.Obligatoriness).IsRequired();
        });

        builder.OwnsMany(x => x.Specialties, x =>
        {
            x.ToTable("AdminPanelDoctorSpecialties");
            x.Property(x => x.DoctorId).IsRequired();
            x.WithOwner().HasForeignKey(b => b.DoctorId);
            x.Property(x => x.SpecialtyId).IsRequired();
            x.Property(x => x.Specialty).IsRequired();
        });

        builder.OwnsMany(x => x.PritavikUsers, x =>
        {
            x.ToTable("AdminPanelDoctorPritavikUsers");
            x.Property(x => x.DoctorId).IsRequired();
            x.WithOwner().HasForeignKey(b => b.DoctorId);
            x.Property(x => x.PritavikUserId).IsRequired();
            x.Property(x => x.PritavikUserName).IsRequired();
        });

        // Conventional Table Configurations
        builder.ConfigureByConvention();
    }
}
