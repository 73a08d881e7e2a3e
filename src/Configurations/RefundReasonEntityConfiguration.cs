/*
 * Maps refund reasons to their own table, keyed by Id. Text is the required column, and ABP's
 * convention mapping adds its standard columns afterwards.
 */
namespace gardenor.lims.adminpanel.Configurations;

using gardenor.lims.adminpanel.RefundReason;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

internal class RefundReasonEntityConfiguration : IEntityTypeConfiguration<RefundReasonEntity>
{
	public void Configure(EntityTypeBuilder<RefundReasonEntity> builder)
	{
		builder.ToTable("AdminPanelRefundReasons");
		builder.HasKey(b => b.Id);
		builder.Property(b => b.Text).IsRequired();

		builder.ConfigureByConvention();
	}
}
