/*
 * Maps the user entity, two owned child collections and one complex value to the database. The
 * user row takes a database-generated Code, a unique UserId and a required password capped by a
 * shared limit. Branch roles and additional-info entries go to tables of their own keyed by
 * PritavikUserId and are saved and deleted together with the user.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using gardenor.lims.adminpanel.PritavikUser;
using gardenor.lims.shared.LIMSAppSettings;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations;

internal class PritavikUserEntityConfiguration : IEntityTypeConfiguration<PritavikUserEntity>
{
    public void Configure(EntityTypeBuilder<PritavikUserEntity> builder)
    {
        builder.ToTable("AdminPanelPritavikUsers");
        
        builder.HasKey(x => x.Id);
        
        builder.Property(a => a.Email).IsRequired();
        builder.Property(a => a.PhoneNumber).IsRequired();
        // The cap comes from IdentityUserConsts.MaxPasswordLength in the shared settings, so
        // changing that constant changes this column's length.
        builder.Property(a => a.Password).IsRequired().HasMaxLength(IdentityUserConsts.MaxPasswordLength);
        
        builder.Property(a => a.UserId).IsRequired();
        // The index has no filter, so a UserId can back at most one row, soft-deleted rows
        // included.
        builder.HasIndex(a => a.UserId).IsUnique();
        
        // Code draws from the same CodeSequence as insurance providers, so a number handed to one
        // table is not handed to the other.
        builder.Property(a => a.Code).HasDefaultValueSql("nextval('public.\"CodeSequence\"')").ValueGeneratedOnAdd();
        builder.HasIndex(a => new {a.TenantId, a.Code}).IsUnique().HasFilter("\"IsDeleted\" = false");
        builder.Property(a => a.UserName).IsRequired();
        
        builder.Property(a => a.GivenName).IsRequired();
        
        // The practice record is replaced as a whole, so it is a complex property: columns of the
        // user row that one UPDATE can set together.
        builder.ComplexProperty(a => a.pritavikUserAdditionalInfoValueObject);

        //Navigation Properties
        builder.OwnsMany(a => a.UserBranchRoles, u =>
        {
            u.ToTable("AdminPanelPritavikUserBranchAuthorityRoles");
            
            u.Property(s => s.AuthorityBranchId).IsRequired();
            // UserId here is a plain required column; the link to the owning user is
            // PritavikUserId, bound below.
            u.Property(s => s.UserId).IsRequired();
            u.Property(s => s.Roles).IsRequired();
            u.Property(s => s.AuthorityBranchName).IsRequired();
            // Branch roles live in their own table keyed by PritavikUserId and are saved and deleted
            // together with the user.
            u.WithOwner().HasForeignKey(b => b.PritavikUserId);
        });
        
        builder.OwnsMany(a => a.AdditionalInfo, u =>
        {
            u.ToTable("AdminPanelPritavikUserAdditionalInfo");
            
            // The owner key is marked required before WithOwner binds it to the user's Id.
            u.Property(s => s.PritavikUserId).IsRequired();
            u.WithOwner().HasForeignKey(b => b.PritavikUserId);
            
            u.Property(s => s.AdditionalInfoTypeId).IsRequired();
            u.Property(s => s.AdditionalInfoTypeName).IsRequired();
            u.Property(s => s.AdditionalInfoValue).IsRequired();
            u.Property(s => s.Obligatoriness).IsRequired();
            
        });

        builder.ConfigureByConvention();
    }
}
