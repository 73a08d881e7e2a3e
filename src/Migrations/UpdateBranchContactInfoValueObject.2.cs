using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240304162802_UpdateBranchContactInfoValueObject")]
    public partial class UpdateBranchContactInfoValueObject : Migration
    {
    }
}
