/*
 * Maps services to their table with required codes, name and type, and a tenant-scoped unique
 * Code. It also maps two owned collections, questions and child services, each stored in its own
 * table.
 */
namespace gardenor.lims.adminpanel.Configurations;

using gardenor.lims.adminpanel.Service;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

internal class ServiceEntityConfiguration : IEntityTypeConfiguration<ServiceEntity>
{
	public void Configure(EntityTypeBuilder<ServiceEntity> builder)
	{
		builder.ToTable("AdminPanelServices");
		builder.HasKey(c => c.Id);
		builder.Property(c => c.Code).IsRequired();
		// Soft-deleted services are left out, so only live services must have distinct codes
		// within a tenant.
		builder.HasIndex(c => new { c.TenantId, c.Code }).IsUnique()
									.HasFilter("\"IsDeleted\" = false");
		builder.Property(c => c.HISCode).IsRequired();
		builder.Property(c => c.Name).IsRequired();
		builder.Property(c => c.ServiceType)
			.IsRequired();

		// ServiceId is the foreign key back to the owning service, so question rows are saved and
		// loaded with it.
		builder.OwnsMany(x => x.Questions, s =>
		{
			s.ToTable("AdminPanelServiceQuestions");
			s.Property(x => x.ServiceId).IsRequired();
			s.WithOwner().HasForeignKey(b => b.ServiceId);
			s.Property(x => x.QuestionId).IsRequired();
			s.Property(x => x.QuestionName).IsRequired();
		});

		builder.OwnsMany(x => x.ChildService, s =>
		{
			s.ToTable("AdminPanelServiceChildServices");
			s.Property(x => x.ParentId).IsRequired();
			// ParentId ties each row to the owning service, while ServiceId and ServiceName hold
			// the listed child's values.
			s.WithOwner().HasForeignKey(b => b.ParentId);
			s.Property(x => x.ServiceId).IsRequired();
			s.Property(x => x.ServiceName).IsRequired();
		});

		builder.ConfigureByConvention();
	}
}
