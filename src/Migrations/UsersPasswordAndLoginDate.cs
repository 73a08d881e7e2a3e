#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(gardenor.lims.adminpanel.EntityFrameworkCore.adminpanelDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20231225134449_UsersPasswordAndLoginDate")]
    public partial class UsersPasswordAndLoginDate : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
