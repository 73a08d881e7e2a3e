/*
 * Maps the additional-info type entity to the AdminPanelAdditionalInfoTypes table with Id as key
 * and a required Name. Each of the six obligatoriness settings (user, patient, doctor,
 * phlebotomist, branch, registration) gets a database default.
 */
using gardenor.lims.adminpanel.AdditionalInfoType;
using gardenor.lims.adminpanel.Enums;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations;

internal class AdditionalInfoTypeEntityConfiguration : IEntityTypeConfiguration<AdditionalInfoTypeEntity>
{
    public void Configure(EntityTypeBuilder<AdditionalInfoTypeEntity> builder)
    {
        builder.ToTable("AdminPanelAdditionalInfoTypes");
        builder.HasKey(c => c.Id);

        // Validations
        builder.Property(c => c.Name)
            .IsRequired();

        // The default is the enum's zero value, so a row inserted without an explicit value,
        // including through raw SQL, gets that value. Because it matches the CLR default, EF Core
        // leaves the column out of its INSERT when the property is zero and the database fills in
        // the same zero.
        builder.Property(s => s.UserObligatoriness).HasDefaultValue(default(ObligatorinessEnum));
        builder.Property(s => s.PatientObligatoriness).HasDefaultValue(default(ObligatorinessEnum));
        builder.Property(s => s.DoctorObligatoriness).HasDefaultValue(default(ObligatorinessEnum));
        builder.Property(s => s.PhlebotomistObligatoriness).HasDefaultValue(default(ObligatorinessEnum));
        builder.Property(s => s.BranchObligatoriness).HasDefaultValue(default(ObligatorinessEnum));
        builder.Property(s => s.RegistrationObligatoriness).HasDefaultValue(default(ObligatorinessEnum));

        //Mapping to database
        builder.ConfigureByConvention();
    }
}
