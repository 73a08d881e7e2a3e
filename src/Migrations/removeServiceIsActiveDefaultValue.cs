namespace gardenor.lims.adminpanel.Migrations
{
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(adminpanel.EntityFrameworkCore.adminpanelDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20260408130928_removeServiceIsActiveDefaultValue")]
    public partial class removeServiceIsActiveDefaultValue : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
